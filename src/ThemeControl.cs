using UnityEngine;

/// <summary>
/// Shows the scenery of one theme; Sceneria holds one object per Themes value.
/// </summary>
public class ThemeControl : MonoBehaviour
{
	public static ThemeControl instance;
	public GameObject[] Sceneria;
	public Themes theme;
	
	void Awake()
	{
		instance = this;
	}
	
	public void SwithTheme(Themes next_theme, bool podmien)
	{
		ManualInit(next_theme);
		if(podmien) PodmienDzbanek();
	}
	
	public void ManualInit(Themes next_theme)
	{
		theme = next_theme;
		for(int i = 0; i != Sceneria.Length; i++) Sceneria[i].SetActiveRecursively(i == (int)next_theme);
	}
	
	public void PodmienDzbanek()
	{
		PotterWheel.instance.PodmienDzbanekKolekcja();
	}
}
