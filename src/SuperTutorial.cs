using UnityEngine;

/// <summary>
/// The buttons to press, in order.
/// </summary>
public class SuperTutorial : MonoBehaviour
{
	public static SuperTutorial instance;
	public Buttons[] Kroki;
	public int krok;
	
	void Awake()
	{
		instance = this;
	}
	
	public void ReportButton(Buttons button_id)
	{
		if(krok < Kroki.Length && Kroki[krok] == button_id) krok++;
	}
}
