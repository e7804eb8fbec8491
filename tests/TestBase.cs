using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Clears the engine and the game's static state before each test, and records the log.
/// </summary>
public abstract class TestBase
{
	protected readonly List<string> Log = new List<string>();

	protected TestBase()
	{
		Host.Reset();
		OnlineService.Service.Reset();
		ResetStatic(typeof(Pelnevia.Framework.EventSystem.EventManager), "s_listeners", null);
		ResetStatic(typeof(Pelnevia.Downhill.UI.Screens.SplashScreen), "s_isFirstTimeInSession", true);
	}

	/// <summary>
	/// Clears a static collection, or sets a static field.
	/// </summary>
	static void ResetStatic(System.Type type, string field, object value)
	{
		FieldInfo info = type.GetField(field, BindingFlags.Static | BindingFlags.NonPublic);
		if (value == null)
			((System.Collections.IDictionary)info.GetValue(null)).Clear();
		else
			info.SetValue(null, value);
	}

	/// <summary>
	/// Starts recording the log; call it after the scene is loaded.
	/// </summary>
	protected void RecordLog()
	{
		Application.logMessageReceived += (message, stackTrace, type) => Log.Add(message);
	}
}
