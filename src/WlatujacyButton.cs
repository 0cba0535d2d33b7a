using UnityEngine;

/// <summary>
/// A page button that flies in to its place at every page switch.
/// </summary>
public class WlatujacyButton : MonoBehaviour
{
	private Vector3 miejsce;
	
	void Awake()
	{
		miejsce = transform.localPosition;
	}
	
	public static void onToggle()
	{
		foreach(WlatujacyButton button in FindObjectsOfType(typeof(WlatujacyButton)))
		{
			button.transform.localPosition = button.miejsce + Vector3.left;
			Go.to(button.transform, 0.3f, new GoTweenConfig().localPosition(button.miejsce, false).setEaseType(GoEaseType.CubicOut));
		}
	}
}
