/*
 * Sends Google Analytics events: one at start and one per collision, valued with whole seconds
 * since start.
 */
using UnityEngine;

public class TrackingTest : MonoBehaviour 
{
	
	public GoogleAnalyticsV4 googleAnalytics;

	void Start()
	{
		googleAnalytics.LogEvent("Run", "start", "Game started", 0);
	}

	void OnCollisionEnter(Collision collision)
	{
		EventHitBuilder eventHitBuilder = new EventHitBuilder();
		eventHitBuilder.SetEventCategory("Run");
		eventHitBuilder.SetEventAction("collision");
		eventHitBuilder.SetEventLabel("Bounce Baby!");
		// Time.time 12.7 is sent as 12.
		eventHitBuilder.SetEventValue(Mathf.FloorToInt(Time.time));
		googleAnalytics.LogEvent(eventHitBuilder);
	}
}
