using UnityEngine;

/// <summary>
/// Shows the part of its material's atlas from UvStart to UvEnd.
/// </summary>
public class FastGUITextureC : MonoBehaviour
{
	public Vector2 UvStart;
	public Vector2 UvEnd;
	
	public void UpdateUVs()
	{
		renderer.material.mainTextureOffset = UvStart;
		renderer.material.mainTextureScale = UvEnd - UvStart;
	}
}
