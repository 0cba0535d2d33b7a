/*
 * Keeps the collection of pots as one JSON list under the Dzbaneks key, and the player's counts
 * and money as separate PlayerPrefs keys. The list is loaded in Awake and rewritten whole after
 * each save or delete, so the pot methods need an instance that has woken. The static properties
 * read and write PlayerPrefs on every call and need no instance.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

/// <summary>
/// The saved pots and the player's settings, all kept in PlayerPrefs but PaintedDzbaneksNo.
/// </summary>
public class SaveGame : MonoBehaviour
{
	public static SaveGame instance;
	public int MaxDzbaneksNo = 12;
	public static int PaintedDzbaneksNo;
	
	private List<DzbanekSave> dzbaneks;
	/// <summary>
	/// -1 means none, and PotterWheel then shows Picker's pot.
	/// </summary>
	private int sheduled_dzban = -1;
	/// <summary>
	/// DzbanekSave keeps its data in public fields, which System.Text.Json leaves out unless
	/// IncludeFields is set.
	/// </summary>
	private static JsonSerializerOptions json = new JsonSerializerOptions { IncludeFields = true };
	
	void Awake()
	{
		instance = this;
		// With no stored list, the collection starts empty.
		dzbaneks = JsonSerializer.Deserialize<List<DzbanekSave>>(PlayerPrefs.GetString("Dzbaneks", "[]"), json);
	}
	
	public static int SoundONOFF
	{
		get { return PlayerPrefs.GetInt("Sound", 1); }
		set { PlayerPrefs.SetInt("Sound", value); AudioListener.volume = value; }
	}
	
	public static int FarbyNo
	{
		// Unset count keys read as 0.
		get { return PlayerPrefs.GetInt("Farby No"); }
		set { PlayerPrefs.SetInt("Farby No", value); }
	}
	
	public static int WzorkiNo
	{
		get { return PlayerPrefs.GetInt("Wzorki No"); }
		set { PlayerPrefs.SetInt("Wzorki No", value); }
	}
	
	public static int OrnamentsNo
	{
		get { return PlayerPrefs.GetInt("Ornaments No"); }
		set { PlayerPrefs.SetInt("Ornaments No", value); }
	}
	
	public static int Money
	{
		get { return PlayerPrefs.GetInt("Money"); }
		set { PlayerPrefs.SetInt("Money", value); }
	}
	
	public static int getCreateState()
	{
		return PlayerPrefs.GetInt("Create State");
	}
	
	public static void setCreateState(int state)
	{
		PlayerPrefs.SetInt("Create State", state);
	}
	
	public static int getLastEditedSaveID()
	{
		return PlayerPrefs.GetInt("Last Edited", -1);
	}
	
	public int getSavedDzbaneksNo()
	{
		return dzbaneks.Count;
	}
	
	public DzbanekSave getDzbanek(int id)
	{
		return dzbaneks.Find(d => d.saveID == id);
	}
	
	/// <summary>
	/// A pot not in the collection yet gets the next free saveID; the saved pot becomes the last edited.
	/// </summary>
	public void SaveDzbanek(DzbanekSave save)
	{
		// A pot already holding this saveID is replaced by the object passed in.
		int i = dzbaneks.FindIndex(d => d.saveID == save.saveID);
		if(i < 0)
		{
			// The next ID is one past the largest, not the count: IDs 0, 2 and 5 give 6, and after
			// 6 is deleted the next pot gets 6 again.
			save.saveID = dzbaneks.Count == 0 ? 0 : dzbaneks.Max(d => d.saveID) + 1;
			dzbaneks.Add(save);
		}
		else dzbaneks[i] = save;
		PlayerPrefs.SetInt("Last Edited", save.saveID);
		Zapisz();
	}
	
	public void DeleteDzbanek(int id)
	{
		dzbaneks.RemoveAll(d => d.saveID == id);
		Zapisz();
	}
	
	private void Zapisz()
	{
		PlayerPrefs.SetString("Dzbaneks", JsonSerializer.Serialize(dzbaneks, json));
	}
	
	public int getLastCollectionID()
	{
		return dzbaneks.Count == 0 ? -1 : dzbaneks[dzbaneks.Count - 1].saveID;
	}
	
	public void FillCollectionSelector(MenuSelector selector)
	{
		selector.Clear();
		foreach(DzbanekSave d in dzbaneks) selector.AddItem(d.saveID);
	}
	
	public void SheduleLoadCollectionDzban(int id)
	{
		sheduled_dzban = id;
	}
	
	public int getSheduledDzban()
	{
		return sheduled_dzban;
	}
}
