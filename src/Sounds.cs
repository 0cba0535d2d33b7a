/*
 * Singleton holding the sell and sold audio sources, set in Awake.
 */
using UnityEngine;

public class Sounds : MonoBehaviour
{
	public static Sounds instance;
	public AudioSource Sell;
	public AudioSource Sold;
	
	void Awake()
	{
		instance = this;
	}
}
