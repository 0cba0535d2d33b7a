/// <summary>
/// An entry of a MenuSelector, known by its ID; DeleteItem takes it out of items.
/// </summary>
public class MenuSelectorItem
{
	public int ID;
	public MenuSelector selector;
	
	public void DeleteItem()
	{
		selector.items.Remove(this);
	}
}
