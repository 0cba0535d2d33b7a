/*
 * Component that the host's Strona adds to every page, carrying an UpdateMe flag.
 */
using UnityEngine;

public class IconGlueMaster : MonoBehaviour
{
	public bool UpdateMe;
}
