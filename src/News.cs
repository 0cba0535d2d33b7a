/*
 * Singleton for the news marker; newsRed hides the red marker and its children.
 */
using UnityEngine;

public class News : MonoBehaviour
{
	public static News instance;
	public GameObject RedMarker;
	
	void Awake()
	{
		instance = this;
	}
	
	public void newsRed()
	{
		RedMarker.SetActiveRecursively(false);
	}
}
