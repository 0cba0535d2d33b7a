/*
 * aktualne is the shown order; NextMail and PrevMail move it within the list, and OpenNormal
 * resets it. SendOrder takes the pot selected in the selector given to SetCollectionSelector.
 * CzasWysylki later, OrderDelivered pays for that pot, deletes it, drops the order and returns to
 * the collection. UpdatePodobienswo scores Picker's pot in the same way.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Customers' orders, which arrive as mails. A sent pot is paid the reward times its similarity to the
/// order.
/// </summary>
public class OrderPreview : MonoBehaviour
{
	public static OrderPreview instance;
	public List<DzbanekSave> Zamowienia = new List<DzbanekSave>();
	public int Nagroda = 100;
	public float CzasWysylki = 0.5f;
	public GameObject Podglad;
	public bool sending;
	public float podobienstwo;
	
	private int aktualne;
	private MenuSelector collection_selector;
	private DzbanekSave wysylany;
	
	void Awake()
	{
		instance = this;
	}
	
	void NextMail()
	{
		if(aktualne < Zamowienia.Count - 1) aktualne++;
	}
	
	void PrevMail()
	{
		if(aktualne > 0) aktualne--;
	}
	
	void OpenNormal()
	{
		aktualne = 0;
	}
	
	public void ActivateOrder()
	{
		Podglad.SetActiveRecursively(true);
	}
	
	public void DeactivateOrder()
	{
		Podglad.SetActiveRecursively(false);
	}
	
	public void UpdatePhoto()
	{
		((Camera)GetComponentInChildren(typeof(Camera))).Render();
	}
	
	public void UpdatePodobienswo()
	{
		podobienstwo = Podobienstwo(Picker.instance.getSave());
	}
	
	/// <summary>
	/// The share of the order's clay, ornament, patterns and paints that the pot matches; 0 with no order left.
	/// </summary>
	private float Podobienstwo(DzbanekSave dzbanek)
	{
		if(Zamowienia.Count == 0) return 0;
		DzbanekSave zamowienie = Zamowienia[aktualne];
		float zgodne = (dzbanek.glinka_id == zamowienie.glinka_id ? 1 : 0) + (dzbanek.ornament_id == zamowienie.ornament_id ? 1 : 0);
		zgodne += zamowienie.wzorki.FindAll(dzbanek.wzorki.Contains).Count + zamowienie.farby.FindAll(dzbanek.farby.Contains).Count;
		// Order glinka 2, ornament 1, patterns {0, 1}; pot glinka 2, ornament 0, patterns {1, 3}:
		// 1 + 0 + 1 + 0 = 2 of 2 + 2 + 0 = 4, so 0.5. An ID repeated in the order counts once per
		// copy.
		return zgodne / (2 + zamowienie.wzorki.Count + zamowienie.farby.Count);
	}
	
	public void SetCollectionSelector(MenuSelector selector)
	{
		collection_selector = selector;
	}
	
	public void SendOrder()
	{
		wysylany = SaveGame.instance.getDzbanek(collection_selector.getSelectionID());
		// When no pot is selected or no orders are left, nothing is sent.
		if(wysylany == null || Zamowienia.Count == 0) return;
		sending = true;
		Invoke("OrderDelivered", CzasWysylki);
	}
	
	void OrderDelivered()
	{
		// The pot is scored against the order shown at delivery, not at sending; 100 * 0.5 pays
		// 50, and the cast drops fractions.
		SaveGame.Money += (int)(Nagroda * Podobienstwo(wysylany));
		SaveGame.instance.DeleteDzbanek(wysylany.saveID);
		Zamowienia.RemoveAt(aktualne);
		aktualne = 0;
		sending = false;
		GameMenu.instance.SwitchToCollection();
	}
}
