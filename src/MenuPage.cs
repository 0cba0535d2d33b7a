using UnityEngine;

/// <summary>
/// A menu page. When the menu leaves it or enters it, it flies for CzasPrzelotu seconds and then tells
/// GameMenu that its flight has ended.
/// </summary>
public class MenuPage : MonoBehaviour
{
	public MenuState IdentyfikatorMenu;
	public bool DzbanekCentrum;			//strona pokazuje dzbanek - kamera wlatuje
	public float CzasPrzelotu = 0.3f;
	
	void onWylot()
	{
		Invoke("WylotEnd", CzasPrzelotu);
	}
	
	void onWlotStart()
	{
		Invoke("WlotEnd", CzasPrzelotu);
	}
	
	void WylotEnd()
	{
		GameMenu.instance.onWylotEnd();
	}
	
	void WlotEnd()
	{
		GameMenu.instance.onWlotEnd();
	}
}
