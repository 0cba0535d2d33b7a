using UnityEngine;

/// <summary>
/// Flies the main camera to the pot (Wlot) or away from it (Wylot).
/// </summary>
public class CameraMoveControl : MonoBehaviour
{
	public Vector3 Blisko;
	public Vector3 Daleko;
	public float CzasPrzelotu = 0.5f;
	
	public void Wlot()
	{
		Go.to(transform, CzasPrzelotu, new GoTweenConfig().localPosition(Blisko, false).setEaseType(GoEaseType.CubicOut));
	}
	
	public void Wylot()
	{
		Go.to(transform, CzasPrzelotu, new GoTweenConfig().localPosition(Daleko, false).setEaseType(GoEaseType.CubicOut));
	}
	
	public void WlotInstant()
	{
		transform.localPosition = Blisko;
	}
	
	public void WylotInstant()
	{
		transform.localPosition = Daleko;
	}
}
