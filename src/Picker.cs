using UnityEngine;

/// <summary>
/// The tool on the pot being made.
/// </summary>
public class Picker : MonoBehaviour
{
	public static Picker instance;
	public MalowanieMode malowanie_mode;
	public ToolMode tool_mode;
	public bool demo_mode;
	public int BumpsNo = 4;
	
	private DzbanekSave save = new DzbanekSave();
	
	void Awake()
	{
		instance = this;
	}
	
	public void ActivateMode(ToolMode mode)
	{
		tool_mode = mode;
		malowanie_mode = MalowanieMode.None;
	}
	
	public void EnableDemoMode(bool enable)
	{
		demo_mode = enable;
	}
	
	public DzbanekSave getSave()
	{
		return save;
	}
	
	public void Save()
	{
		SaveGame.instance.SaveDzbanek(save);
	}
	
	/// <summary>
	/// A fresh lump; zwolnij_slot also leaves the save slot, so the next Save makes a new pot.
	/// </summary>
	public void Reset(bool zwolnij_slot)
	{
		DzbanekSave nowy = new DzbanekSave();
		if(!zwolnij_slot) nowy.saveID = save.saveID;
		save = nowy;
	}
	
	public void LosujBumpa()
	{
		save.bump_id = Random.Range(0, BumpsNo);
	}
	
	public void UndoWzorek()
	{
		if(save.wzorki.Count > 0) save.wzorki.RemoveAt(save.wzorki.Count - 1);
	}
	
	public void UndoFarbe()
	{
		if(save.farby.Count > 0) save.farby.RemoveAt(save.farby.Count - 1);
	}
}
