using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Pelnevia.Downhill;
using Xunit;

public class BootTests : TestBase
{
	static string[] Previews()
	{
		return UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.name.StartsWith("Preview_")).Select(t => t.name + "@" + t.position.x).ToArray();
	}

	static GameObject Selected()
	{
		return EventSystem.current.currentSelectedGameObject;
	}

	/// <summary>
	/// Boots, waits out the logo and the fade to the control selection.
	/// </summary>
	static Scenes.BootScene BootToSelection()
	{
		Scenes.BootScene scene = Scenes.Boot();
		Host.Step(0.05f);
		Scenes.Run(3.3f);
		return scene;
	}

	/// <summary>
	/// Boots in editor mode, which hands over to the menu at once, and waits out the fade.
	/// </summary>
	static Scenes.BootScene BootToMenu(bool secondRouteWithoutPreview = false)
	{
		Scenes.BootScene scene = Scenes.Boot(secondRouteWithoutPreview);
		Application.isEditor = true;
		Scenes.Run(1.1f);
		return scene;
	}

	[Fact]
	public void GameStartsTheManagersAndShowsTheSplashScreen()
	{
		Scenes.BootScene scene = Scenes.Boot();
		GameObject game = scene.splash.transform.parent.GetComponentsInChildren<Game>()[0].gameObject;
		Assert.NotNull(game.GetComponent<InputManager>());
		Assert.Equal(3, RouteManager.routeCount);
		Host.Step(0.05f);
		Assert.True(scene.splash.gameObject.activeSelf);
		Assert.Equal(1f, scene.logo.color.a);
		Assert.False(scene.selection.gameObject.activeSelf);
		Assert.Equal(Pelnevia.Downhill.Input.InputDevice.MouseAndKeyboard, InputManager.inputType);
	}

	[Fact]
	public void FirstSplashLeadsThroughTheControlGuideToTheMenu()
	{
		Scenes.BootScene scene = BootToSelection();
		Assert.Equal(0f, scene.logo.color.a);
		Assert.True(scene.selection.interactable && scene.selection.alpha == 1f);
		Assert.Same(scene.defaultSelection, Selected());

		scene.splash.OnKeyboardSelected();
		Scenes.Run(0.3f);
		Assert.False(scene.selection.gameObject.activeSelf);
		Assert.True(scene.keyboard.interactable);
		Assert.Same(scene.continueKeyboard, Selected());
		// Within the guide's first second Submit is not heard.
		Scenes.Press("Submit");
		Scenes.Run(0.8f);
		Assert.True(scene.keyboard.gameObject.activeSelf);
		Assert.Empty(Previews());

		Scenes.Press("Cancel");
		Assert.True(scene.selection.interactable);
		Assert.False(scene.keyboard.gameObject.activeSelf);
		Assert.Same(scene.defaultSelection, Selected());

		scene.splash.OnMouseSelected();
		Scenes.Run(1.1f);
		Assert.Same(scene.continueMouse, Selected());
		Scenes.Press("Submit");
		Scenes.Run(0.5f);
		float alpha = scene.splash.GetComponent<CanvasGroup>().alpha;
		Assert.InRange(alpha, 0.1f, 0.9f);
		Assert.Equal(new[] { "Preview_Route0(Clone)@0" }, Previews());
		Scenes.Run(0.6f);
		Assert.True(scene.splash == null);

		// The guide's Cancel no longer reaches the destroyed splash.
		GameObject menuSelection = Selected();
		Scenes.Press("Cancel");
		Assert.Same(menuSelection, Selected());
		Assert.False(scene.selection.gameObject.activeSelf);
	}

	[Fact]
	public void SubmitDuringTheLogoEndsItEarly()
	{
		Scenes.BootScene scene = Scenes.Boot();
		Host.Step(0.05f);
		Scenes.Press("Submit");
		Scenes.Run(1.3f);
		Assert.True(scene.selection.interactable);
	}

	[Fact]
	public void LaterSplashAndEditorModeGoStraightToTheMenu()
	{
		BootToSelection();
		Scenes.BootScene again = Scenes.Boot();
		Host.Step(0.05f);
		Scenes.Run(2.2f);
		Assert.False(again.selection.gameObject.activeSelf);
		Assert.Equal(new[] { "Preview_Route0(Clone)@0" }, Previews());
		Scenes.Run(1.0f);
		Assert.True(again.splash == null);

		Scenes.BootScene editor = Scenes.Boot();
		Application.isEditor = true;
		Host.Step(0.05f);
		Assert.Equal(new[] { "Preview_Route0(Clone)@0" }, Previews());
		Scenes.Run(1.1f);
		Assert.True(editor.splash == null);
	}

	[Fact]
	public void RoutePreviewsFollowTheRouteAndTheScene()
	{
		Scenes.BootScene scene = Scenes.Boot();
		// A route chosen before the menu is shown loads every preview.
		RouteManager.currentRoute = 1;
		Assert.Equal(3, Previews().Length);
		Application.isEditor = true;
		Scenes.Run(1.1f);
		RouteManager.currentRoute = 2;
		Assert.Equal(new[] { "Preview_Route0(Clone)@0", "Preview_Route1(Clone)@100", "Preview_Route2(Clone)@200" }, Previews());
		Scenes.Run(0.5f);
		Assert.InRange(scene.camera.position.x, 1f, 199f);
		Scenes.Run(0.55f);
		Assert.Equal(200f, scene.camera.position.x);
		Assert.Equal(5f, scene.camera.position.y);

		SceneManager.LoadScene("SceneGame");
		Assert.Empty(Previews());
		SceneManager.LoadScene("SceneMenu");
		Assert.Equal(3, Previews().Length);
	}

	[Fact]
	public void ARouteWithoutAPreviewPrefabThrows()
	{
		BootToMenu(true);
		var e = Assert.Throws<NullReferenceException>(() => RouteManager.currentRoute = 2);
		Assert.Equal("A route has no preview prefab defined (index=1)", e.Message);
	}

	[Fact]
	public void SettingsScreenShowsAndRefreshesItsLabelsOnlyWhileShown()
	{
		Scenes.BootScene scene = BootToMenu();
		Assert.Equal(0.25f, scene.settings.Show());
		Assert.Equal("Build v" + Pelnevia.Framework.Version.FullVersion + "\n" + Pelnevia.Framework.Version.Date, scene.version.text);
		Assert.Matches(@"^Build v\d+\.\d+\.\d+\n\d{4}-\d\d-\d\d$", scene.version.text);
		Assert.Equal("Quality Level:\nUltra", scene.quality.text);
		Assert.Equal("Input: MouseAndKeyboard", scene.input.text);
		Scenes.Run(1.0f);
		Assert.All(scene.settingsParts, p => Assert.Equal(1f, p.alpha));

		QualityManager.currentLevel = 1;
		UnityEngine.Input.SetJoystickNames("", "Wireless Controller");
		Host.Step(0.05f);
		Assert.Equal("Quality Level:\nLow", scene.quality.text);
		Assert.Equal("Input: Gamepad", scene.input.text);

		Assert.Equal(0.81f, scene.settings.Hide());
		Scenes.Run(1.0f);
		Assert.All(scene.settingsParts, p => Assert.Equal(0f, p.alpha));
		Assert.False(scene.settings.gameObject.activeSelf);
		QualityManager.currentLevel = 3;
		Assert.Equal("Quality Level:\nLow", scene.quality.text);
	}
}
