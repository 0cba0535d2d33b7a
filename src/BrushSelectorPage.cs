/*
 * Holds the two selectors of the items page, set by the host's BuildScene.
 */
using UnityEngine;

public class BrushSelectorPage : MonoBehaviour
{
	public MenuSelector CategorySelector;
	public MenuSelector BrushSelector;
}
