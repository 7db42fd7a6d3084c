// Stand-in for the GVAnalyticsManager analytics service: it sends nothing and only logs each event.
using UnityEngine;

public class GVAnalyticsManager : MonoBehaviour
{
	public static GVAnalyticsManager instance;

	void Awake()
	{
		instance = this;
	}

	public void LogEvent(string eventName)
	{
		Debug.Log("Analytics event: " + eventName);
	}
}
