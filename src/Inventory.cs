/*
 * Fills the page selectors with runs of IDs and sells extra paints, patterns and ornaments.
 * SetSelectors must come before the Fill methods that use its selectors. OpenShop lists each kind
 * still below its MaxNo. BuySelectedItem charges Ceny, raises the count kept in SaveGame and
 * rebuilds that list.
 */
using UnityEngine;

/// <summary>
/// Fills the selectors with clays and with what the player owns, and runs the shop. Shop item IDs:
/// 0 the next paint, 1 the next pattern, 2 the next ornament.
/// </summary>
public class Inventory : MonoBehaviour
{
	public static Inventory instance;
	public int GlinkiNo = 4;
	/// <summary>
	/// MaxNo and Ceny are indexed by shop ID, so a pattern costs Ceny[1] = 15.
	/// </summary>
	public int[] MaxNo = { 8, 8, 4 };		//ile farb, wzorkow i ornamentow jest w grze
	public int[] Ceny = { 10, 15, 25 };
	
	private MenuSelector category_selector;
	private MenuSelector brush_selector;
	
	void Awake()
	{
		instance = this;
	}
	
	public void SetSelectors(MenuSelector category, MenuSelector brush)
	{
		category_selector = category;
		brush_selector = brush;
	}
	
	private void Fill(MenuSelector selector, int count)
	{
		selector.Clear();
		// Adds IDs 0 to count - 1; a count of 0 leaves the selector empty.
		for(int i = 0; i != count; i++) selector.AddItem(i);
	}
	
	public void FillGlinkiSelector()
	{
		Fill(brush_selector, GlinkiNo);
	}
	
	public void FillWzorkiSelector()
	{
		Fill(brush_selector, SaveGame.WzorkiNo);
	}
	
	public void FillColorsSelector()
	{
		Fill(brush_selector, SaveGame.FarbyNo);
	}
	
	public void FillOrnamentsSelector()
	{
		Fill(brush_selector, SaveGame.OrnamentsNo);
	}
	
	public void PaintingFillCategorySelector()
	{
		Fill(category_selector, 3);
	}
	
	public DzbanekSave getCollectionItem()
	{
		MenuSelector selector = (MenuSelector)GameMenu.instance.CollectionPage.GetComponentInChildren(typeof(MenuSelector));
		// With nothing selected this asks for -1, an ID that SaveDzbanek never assigns.
		return SaveGame.instance.getDzbanek(selector.getSelectionID());
	}
	
	private int[] Posiadane()
	{
		return new int[] { SaveGame.FarbyNo, SaveGame.WzorkiNo, SaveGame.OrnamentsNo };
	}
	
	void OpenShop()
	{
		MenuSelector shop = (MenuSelector)GetComponentInChildren(typeof(MenuSelector));
		shop.Clear();
		// With 8 paints, 3 patterns and 4 ornaments owned, only item 1 is offered.
		for(int i = 0; i != MaxNo.Length; i++)
			if(Posiadane()[i] < MaxNo[i]) shop.AddItem(i);
	}
	
	public void BuySelectedItem()
	{
		MenuSelectorItem item = ((MenuSelector)GetComponentInChildren(typeof(MenuSelector))).getSelection();
		if(item == null || SaveGame.Money < Ceny[item.ID]) return;
		SaveGame.Money -= Ceny[item.ID];
		if(item.ID == 0) SaveGame.FarbyNo++;
		if(item.ID == 1) SaveGame.WzorkiNo++;
		if(item.ID == 2) SaveGame.OrnamentsNo++;
		// Rebuilt so that a kind that has reached its maximum drops out; the first item becomes
		// selected again.
		OpenShop();
	}
}
