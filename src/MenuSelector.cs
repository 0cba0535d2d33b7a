using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A row of items; the first one added is selected until another is.
/// </summary>
public class MenuSelector : MonoBehaviour
{
	public List<MenuSelectorItem> items = new List<MenuSelectorItem>();
	public float Odstep = 1;			//odstep miedzy itemami
	private MenuSelectorItem selection;
	
	public void AddItem(int id)
	{
		MenuSelectorItem item = new MenuSelectorItem { ID = id, selector = this };
		items.Add(item);
		if(selection == null) selection = item;
	}
	
	public void Clear()
	{
		items.Clear();
		selection = null;
	}
	
	public MenuSelectorItem getSelection()
	{
		return selection;
	}
	
	public int getSelectionID()
	{
		return selection == null ? -1 : selection.ID;
	}
	
	public void manualSelectCollectionItem(int id)
	{
		MenuSelectorItem item = items.Find(i => i.ID == id);
		if(item != null) selection = item;
	}
	
	/// <summary>
	/// The player's pick: it goes on Picker's pot as malowanie_mode says.
	/// </summary>
	public void ManualItemSelect(int id)
	{
		manualSelectCollectionItem(id);
		DzbanekSave save = Picker.instance.getSave();
		switch(Picker.instance.malowanie_mode)
		{
			case MalowanieMode.Material:	save.glinka_id = id;		break;
			case MalowanieMode.Wzorki:		save.wzorki.Add(id);		break;
			case MalowanieMode.Farby:		save.farby.Add(id);			break;
			case MalowanieMode.Uszy:		save.ornament_id = id;		break;
		}
	}
	
	public void onWlotStart()
	{
		transform.localPosition = Vector3.left * (Odstep * items.IndexOf(selection));
	}
}
