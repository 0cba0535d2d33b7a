using UnityEngine;

/// <summary>
/// The auction: the selected collection pot is sold for a price that grows with its decorations.
/// </summary>
public class Sell : MonoBehaviour
{
	public GameObject SoldText;
	public int CenaPodstawowa = 20;
	public int CenaZdobienia = 5;
	
	void EnterAuction()
	{
		DzbanekSave dzbanek = Inventory.instance.getCollectionItem();
		SaveGame.Money += CenaPodstawowa + CenaZdobienia * (dzbanek.wzorki.Count + dzbanek.farby.Count);
		SaveGame.instance.DeleteDzbanek(dzbanek.saveID);
		SaveGame.instance.SheduleLoadCollectionDzban(SaveGame.instance.getLastCollectionID());
		SoldText.SetActiveRecursively(true);
		((AudioSource)SoldText.GetComponent(typeof(AudioSource))).Play();
	}
}
