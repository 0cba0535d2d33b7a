/*
 * Turns the kiln fire effect, with its children, on when StartBurning runs.
 */
using UnityEngine;

public class Burn : MonoBehaviour
{
	public GameObject NormalFX;		//ogien w piecu
	
	void StartBurning()
	{
		NormalFX.SetActiveRecursively(true);
	}
}
