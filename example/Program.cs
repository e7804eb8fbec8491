// Runs one scene: `dotnet run --project example -- <scene>`. It builds the scene (Scenes), steps
// frames, feeds input as a player would, and prints what the scripts log and what they changed.
using System;
using System.Linq;
using Google2u;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Pelnevia.Downhill;
using Pelnevia.Downhill.Managers;
using Pelnevia.Downhill.UI.Screens.Helper;
using Pelnevia.Framework.Social;
using Pelnevia.Downhill.SaveGame.Parameter;
using Pelnevia.Downhill.Tracks;
using Pelnevia.Downhill.Vehicle;

public static class Program
{
	static void Print(string line)
	{
		System.Console.WriteLine("> " + line);
	}

	public static int Main(string[] args)
	{
		string scene = args.Length > 0 ? args[0] : "";
		switch (scene)
		{
		case "wheels": Wheels(); break;
		case "curves": Curves(); break;
		case "noise": Noise(); break;
		case "cats": Cats(); break;
		case "tracking": Tracking(); break;
		case "vehicle": Vehicle(); break;
		case "boot": Boot(args.Contains("--editor")); break;
		case "leaderboard": Leaderboard(); break;
		default:
			System.Console.WriteLine("usage: <wheels|curves|noise|cats|tracking|vehicle|boot [--editor]|leaderboard>");
			return 1;
		}
		return 0;
	}

	static void Wheels()
	{
		var table = Google2u.Wheels.Instance;
		foreach (Google2u.Wheels.rowIds id in Enum.GetValues(typeof(Google2u.Wheels.rowIds)))
			Print(id + ": " + table.GetRow(id));
		WheelsRow offroad = table.GetRow("WH_OFFROAD");
		Print("WH_OFFROAD by name: prefab " + offroad[0] + ", price " + offroad.GetStringData("Price") + ", grip " + offroad.GetStringData("Grip") + ", speed (column 4) " + offroad[4] + ", " + offroad.Length + " columns");
		Print("GetGenRow(WH_RACING) is row 1: " + (table.GetGenRow(Google2u.Wheels.rowIds.WH_RACING) == table.Rows[1]));
		Print("unknown column: '" + offroad.GetStringData("Colour") + "', column 10: '" + offroad[10] + "'");
		Print("GetRow(\"WH_TRACTOR\") is null: " + (table.GetRow("WH_TRACTOR") == null));
	}

	static void Curves()
	{
		var parameters = new[]
		{
			new LocomotionParameter { speed = 0.2f, acceleration = 0.9f, handling = 0.4f, braking = 0.3f, grip = 0.6f },
			new LocomotionParameter { speed = 0.8f, acceleration = 0.3f, handling = 0.7f, braking = 0.9f, grip = 0.1f },
		};
		foreach (var parameter in parameters)
		{
			var curves = new Locomotion3DCurves(parameter);
			Print(string.Format("speed {0} acceleration {1} handling {2} braking {3} grip {4}: MaxSpeed {5}", parameter.speed, parameter.acceleration, parameter.handling, parameter.braking, parameter.grip, curves.MaxSpeed));
			PrintCurve("InputScaleAcceleration", curves.InputScaleAcceleration);
			PrintCurve("InputScaleSteer", curves.InputScaleSteer);
			PrintCurve("InputScaleBrake", curves.InputScaleBrake);
			PrintCurve("SlideDragBasedOnSpeed", curves.SlideDragBasedOnSpeed);
		}
	}

	static void PrintCurve(string name, AnimationCurve curve)
	{
		Print("  " + name + ": " + string.Join("  ", curve.keys.Select(k => string.Format("[t {0:0.###} v {1:0.###} in {2:0.###} out {3:0.###}]", k.time, k.value, k.inTangent, k.outTangent))));
	}

	static void Noise()
	{
		Material material = Scenes.Noise();
		var texture = (Texture3D)material.GetTexture("_Noise3D");
		Color[] pixels = texture.GetPixels();
		Print("_Noise3D: " + texture.width + "x" + texture.height + "x" + texture.depth);
		Print("grey: " + pixels.All(p => p.r == p.g && p.g == p.b && p.a == 1f));
		Print(string.Format("values from {0:0.###} to {1:0.###}, {2} different", pixels.Min(p => p.r), pixels.Max(p => p.r), pixels.Select(p => p.r).Distinct().Count()));
	}

	static void Cats()
	{
		Transform rig = Scenes.Cats().transform.parent;
		UnityEngine.Input.mousePosition = new Vector3(960f, 540f, 0f);
		Scenes.Run(0.1f);
		UnityEngine.Input.SetMouseButton(1, true);
		for (int i = 1; i <= 4; i++)
		{
			UnityEngine.Input.mousePosition = new Vector3(960f + 48f * i, 540f + 24f * i, 0f);
			Host.Step(0.05f);
		}
		UnityEngine.Input.SetMouseButton(1, false);
		Print("dragged 192 px right and 96 px up with the right button (speeds 90 and 45, screen width " + Screen.width + "): rig rotation " + rig.rotation + ", Euler(pitch 96*45/1920 = 2.25, heading 192*90/1920 = 9, 0) is " + Quaternion.Euler(2.25f, 9f, 0f));
		Throw(1.0f);
		Scenes.Run(9.5f);
		Print("9.5 s later: " + UnityEngine.Object.FindObjectsOfType<Rigidbody>().Length + " cat(s)");
		Scenes.Run(0.55f);
		Print("10.05 s later: " + UnityEngine.Object.FindObjectsOfType<Rigidbody>().Length + " cat(s)");
		Throw(3.0f);
	}

	static void Throw(float seconds)
	{
		Rigidbody cat = Scenes.ThrowCat(seconds);
		Print(string.Format("left button held {0} s: {1} at {2}, velocity {3}, speed {4:0.00}", seconds, cat.name, cat.transform.position, cat.velocity, cat.velocity.magnitude));
	}

	static void Tracking()
	{
		GoogleAnalyticsV4 analytics = Scenes.Tracking();
		Scenes.Run(2.5f);
		analytics.gameObject.SendMessage("OnCollisionEnter", new Collision(null, Vector3.zero));
		Scenes.Run(3.0f);
		analytics.gameObject.SendMessage("OnCollisionEnter", new Collision(null, Vector3.zero));
		foreach (var hit in analytics.hits)
			Print("hit: " + hit.category + ", " + hit.action + ", " + hit.label + ", " + hit.value);
	}

	static void Vehicle()
	{
		Print("Impact at (1, 2, 3), speed (6, 0, 8), scale 0.5: force " + new Impact(new Vector3(1f, 2f, 3f), new Vector3(6f, 0f, 8f), 0.5f).force);

		Collider region;
		VehicleRigidbody body;
		GameObject checker = Scenes.Vehicle(out region, out body);
		var zone = Scenes.Obj("HitZoneFront");
		Scenes.Add<VehicleHitZone>(zone, "m_impactScale", 2f);
		var impact = new Impact(new Collision(Scenes.Add<Collider>(zone), new Vector3(4f, 1f, 7f), new Vector3(0f, 0f, 0f)), new Vector3(3f, 9f, 4f));
		Print("Impact from a collision on a hit zone of scale 2 at speed (3, 9, 4): position " + impact.position + ", force " + impact.force);
		Print("VehicleRigidbody: vehicleState " + body.vehicleState + ", vehicleInstance " + (body.vehicleInstance == null ? "null" : "set") + ", vehicleMovement " + (body.vehicleMovement == null ? "null" : "set"));

		Host.Step(0.05f);
		checker.SendMessage("OnTriggerEnter", region);
		var receivers = checker.transform.parent.GetComponentsInChildren<Scenes.GroundReceiver>();
		foreach (var position in new[] { new Vector3(150f, 3f, 225f), new Vector3(110f, 0f, 290f) })
		{
			checker.transform.position = position;
			Host.Step(0.05f);
			foreach (var receiver in receivers)
				Print(receiver.name + " at " + position + ": layer " + checker.layer + ", " + receiver.groundInfo.terrainMaterial.name + " [" + string.Join(", ", receiver.groundInfo.grounds) + "], uv " + receiver.groundInfo.samplePosition);
		}
	}

	static void Boot(bool editor)
	{
		Scenes.BootScene scene = Scenes.Boot();
		Application.isEditor = editor;
		Host.Step(0.05f);
		Print("the Game object holds " + string.Join(", ", scene.splash.transform.parent.GetComponentsInChildren<MonoBehaviour>().Where(b => b.name == "Game").Select(b => b.GetType().Name)));
		if (!editor)
		{
			Splash(scene, "splash");
			Scenes.Run(2.1f);
			Splash(scene, "2.1 s later, the logo time is over");
			Scenes.Run(1.2f);
			Splash(scene, "1.2 s later");
			scene.splash.OnKeyboardSelected();
			Scenes.Run(0.3f);
			Splash(scene, "keyboard chosen");
			Scenes.Press("Submit");
			Splash(scene, "Submit within the guide's first second");
			Scenes.Run(1.0f);
			Scenes.Press("Cancel");
			Splash(scene, "Cancel after 1 s");
			scene.splash.OnGamepadSelected();
			Scenes.Run(1.2f);
			Splash(scene, "gamepad chosen, 1.2 s later");
			Scenes.Press("Submit");
		}
		Scenes.Run(0.5f);
		Splash(scene, "handed over to the menu, 0.5 s later");
		Scenes.Run(0.6f);
		Print("0.6 s later the splash screen is " + (scene.splash == null ? "destroyed" : "alive"));
		Menu(scene);

		RouteManager.currentRoute = 1;
		Scenes.Run(0.5f);
		Menu(scene);
		Scenes.Run(0.5f);
		Menu(scene);
		SceneManager.LoadScene("SceneGame");
		Menu(scene);
		SceneManager.LoadScene("SceneMenu");
		Menu(scene);

		Print("the settings button: Show() takes " + scene.settings.Show());
		Settings(scene);
		Scenes.Run(1.0f);
		Settings(scene);
		QualityManager.currentLevel = 2;
		UnityEngine.Input.SetJoystickNames("Wireless Controller");
		Host.Step(0.05f);
		Settings(scene);
		Print("the close button: Hide() takes " + scene.settings.Hide());
		Scenes.Run(1.0f);
		QualityManager.currentLevel = 4;
		Print("quality set to " + QualityManager.currentLevelName + " after closing");
		Settings(scene);

		Print("the splash screen again in the same run");
		scene = Scenes.Boot();
		Application.isEditor = editor;
		Host.Step(0.05f);
		Splash(scene, "splash");
		Scenes.Run(2.5f);
		Splash(scene, "2.5 s later");
		Scenes.Run(0.7f);
		Print("0.7 s later the splash screen is " + (scene.splash == null ? "destroyed" : "alive"));

		Print("a route without a preview prefab");
		scene = Scenes.Boot(true);
		Application.isEditor = true;
		Scenes.Run(1.1f);
		Menu(scene);
		try
		{
			RouteManager.currentRoute = 2;
		}
		catch (NullReferenceException e)
		{
			Print("selecting route 2: " + e.Message);
		}
	}

	static void Splash(Scenes.BootScene scene, string step)
	{
		if (scene.splash == null)
		{
			Print(step + ": the splash screen is destroyed");
			return;
		}
		Func<CanvasGroup, string> group = g => g.gameObject.activeSelf ? string.Format("{0:0.##}{1}", g.alpha, g.interactable ? " interactable" : "") : "off";
		var selected = EventSystem.current.currentSelectedGameObject;
		Print(string.Format("{0}: logo alpha {1:0.##}, control selection {2}, gamepad {3}, keyboard {4}, mouse {5}, selected {6}, screen alpha {7:0.##}",
			step, scene.logo.color.a, group(scene.selection), group(scene.gamepad), group(scene.keyboard), group(scene.mouse),
			selected == null ? "none" : selected.transform.parent.name + "/" + selected.name, scene.splash.GetComponent<CanvasGroup>().alpha));
	}

	static void Menu(Scenes.BootScene scene)
	{
		var previews = UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.name.StartsWith("Preview_"));
		Print("scene " + SceneManager.GetActiveScene().name + ", route " + RouteManager.currentRoute + ": previews " + (previews.Any() ? string.Join(", ", previews.Select(p => p.name + " at x " + p.position.x)) : "none") + "; camera at " + scene.camera.position);
	}

	static void Settings(Scenes.BootScene scene)
	{
		Print(string.Format("settings: [{0}] [{1}] [{2}], parts alpha {3}", scene.version.text.Replace("\n", " "), scene.quality.text.Replace("\n", " "), scene.input.text,
			string.Join(" ", scene.settingsParts.Select(p => p.alpha.ToString("0.##")))));
	}

	static void Leaderboard()
	{
		HighscoreEntry[] rows;
		LeaderBoardTest test = Scenes.Leaderboard(out rows);
		var status = test.m_webStatus;
		string shown = null;
		for (int frame = 1; frame <= 8; frame++)
		{
			Host.Step(0.05f);
			if (status.text != shown)
				Print("frame " + frame + ": status \"" + (shown = status.text) + "\"");
		}

		Print("top ten of the route as a whole:");
		test.m_dropDownSelectSection.value = 3;
		test.GetLeaderboardTop10();
		Scenes.Run(0.2f);

		Print("a run: three section times, then the end");
		test.OnStartRun();
		for (int i = 0; i < 3; i++)
			test.SubmitNewHighscore();
		test.OnEndRun();
		Scenes.Run(0.2f);
		for (int option = 0; option < 4; option++)
		{
			test.m_dropDownSelectSection.value = option;
			test.GetLeaderboardAroundPlayer();
			Scenes.Run(0.2f);
			Print("dropdown on " + test.m_dropDownSelectSection.options[option].text + ": status \"" + status.text + "\"");
		}

		test.m_inputFieldNick.text = "Downhill Dan";
		test.OnSubmitUserData();
		Scenes.Run(0.1f);
		test.m_dropDownSelectSection.value = 3;
		test.GetLeaderboardAroundPlayer();
		Scenes.Run(0.2f);
		test.m_inputFieldNick.text = "";
		test.OnSubmitUserData();
		Scenes.Run(0.1f);

		Print("highscore rows from the first page of the route:");
		HighscoreManager.GetScores("LBTestRoute", null, 0, rows.Length, ScoreFilter.AllFilters, (leaderboard, scores) =>
		{
			for (int i = 0; i < rows.Length; i++)
			{
				rows[i].rank = (i + 1).ToString();
				rows[i].playerName = SocialManager.AllPlatforms.GetProfile(scores[i].UserID).Name;
				rows[i].time = scores[i].Value.ToString("0.00");
				rows[i].crashes = "0";
				rows[i].icon = (UserLeaderboardIcon)(i % 3);
			}
			PrintRows(rows, "filled, icons still loading");
		});
		Scenes.Run(0.2f);
		PrintRows(rows, "icons loaded");
		rows[0].icon = UserLeaderboardIcon.Developer;
		PrintRows(rows.Take(1), "row 1 given an icon after loading");
		rows[1].SetColor(new Color(1f, 0.8f, 0f, 1f));
		rows[2].FadeOut(0.5f);
		Scenes.Run(0.25f);
		PrintRows(rows.Skip(1).Take(2), "row 2 tinted gold, row 3 0.25 s into a 0.5 s fade-out");
		Scenes.Run(0.3f);
		rows[3].FadeOut(0.2f);
		Scenes.Run(0.3f);
		rows[3].FadeIn(0.4f);
		Scenes.Run(0.5f);
		rows[4].Enabled = false;
		PrintRows(rows.Skip(2).Take(3), "row 3 faded out, row 4 faded out and in again, row 5 disabled");
	}

	static void PrintRows(System.Collections.Generic.IEnumerable<HighscoreEntry> rows, string step)
	{
		Print(step + ":");
		foreach (var row in rows)
		{
			var icon = row.transform.GetComponentsInChildren<UnityEngine.UI.Image>()[0];
			var name = row.transform.GetComponentsInChildren<TMPro.TextMeshProUGUI>()[1];
			Print(string.Format("  {0}. {1} {2} crashes {3} | icon {4}: {5} | colour {6} | alpha {7:0.##} | {8}", row.rank, row.playerName, row.time, row.crashes, row.icon,
				icon.enabled ? (icon.sprite == null ? "image with no sprite" : "sprite " + icon.sprite.name) : "image hidden", name.color, row.GetComponent<CanvasGroup>().alpha, row.Enabled ? "enabled" : "disabled"));
		}
	}
}
