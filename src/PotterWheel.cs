/*
 * Puts on the wheel the pot scheduled in SaveGame or, when none is scheduled (-1), Picker's pot
 * being made.
 */
using UnityEngine;

/// <summary>
/// The pot on the wheel.
/// </summary>
public class PotterWheel : MonoBehaviour
{
	public static PotterWheel instance;
	public DzbanekSave dzbanek;
	
	void Awake()
	{
		instance = this;
	}
	
	public void PodmienDzbanekKolekcja()
	{
		int id = SaveGame.instance.getSheduledDzban();
		dzbanek = id == -1 ? Picker.instance.getSave() : SaveGame.instance.getDzbanek(id);
	}
}
