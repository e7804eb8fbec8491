// Stand-in for the Google Analytics plug-in: each logged event is recorded and written to
// Debug.Log; nothing is sent anywhere.
using System.Collections.Generic;
using UnityEngine;

public class EventHitBuilder
{
	public string category { get; private set; }
	public string action { get; private set; }
	public string label { get; private set; }
	public long value { get; private set; }

	public EventHitBuilder SetEventCategory(string eventCategory) { category = eventCategory; return this; }
	public EventHitBuilder SetEventAction(string eventAction) { action = eventAction; return this; }
	public EventHitBuilder SetEventLabel(string eventLabel) { label = eventLabel; return this; }
	public EventHitBuilder SetEventValue(long eventValue) { value = eventValue; return this; }
}

public class GoogleAnalyticsV4 : MonoBehaviour
{
	public readonly List<EventHitBuilder> hits = new List<EventHitBuilder>();

	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
	{
		LogEvent(new EventHitBuilder().SetEventCategory(eventCategory).SetEventAction(eventAction).SetEventLabel(eventLabel).SetEventValue(value));
	}

	/// <summary>
	/// Keeps the builder object itself, so later setter calls on it change the recorded hit.
	/// </summary>
	public void LogEvent(EventHitBuilder builder)
	{
		hits.Add(builder);
		Debug.Log("Analytics event: " + builder.category + " / " + builder.action + " / " + builder.label + " / " + builder.value);
	}
}
