// A stand-in for the FlurryAndroid analytics service: it writes the event to the log and reaches no service.
using UnityEngine;

public static class FlurryAndroid
{
	public static void logEvent(string eventName, bool timed) { Debug.Log("Flurry: " + eventName); }
}
