/*
 * Component added to the collection page, holding one flag, comunity_login.
 */
using UnityEngine;

public class CollectionPage : MonoBehaviour
{
	public bool comunity_login;
}
