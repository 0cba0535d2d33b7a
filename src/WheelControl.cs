using UnityEngine;

/// <summary>
/// The globe.
/// </summary>
public class WheelControl : MonoBehaviour
{
}
