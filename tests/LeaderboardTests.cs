/*
 * Tests the leaderboard test screen against the fake online service: connecting, fetching the page
 * around the player, fetching the top ten, submitting section and total run times, updating the
 * nickname, and how highscore rows look. Most tests call Start, which lets the connection and the
 * first page finish and then clears the log. Lines parses the logged leaderboard entries, and
 * AssertBestFirst checks that they are in ascending time order.
 */
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Pelnevia.Downhill;
using Pelnevia.Downhill.Managers;
using Pelnevia.Downhill.UI.Screens.Helper;
using Pelnevia.Framework.Social;
using Xunit;

public class LeaderboardTests : TestBase
{
	/// <summary>
	/// Filled by the scene builder with the screen's highscore row widgets.
	/// </summary>
	HighscoreEntry[] m_rows;

	LeaderBoardTest Start()
	{
		LeaderBoardTest test = Scenes.Leaderboard(out m_rows);
		RecordLog();
		// 0.4 s covers the two connect steps and the first page load, the same 0.05 + 0.05 + 0.3
		// that the first test steps through.
		Scenes.Run(0.4f);
		// Clearing the log here means a test sees only the lines its own calls produce.
		Log.Clear();
		return test;
	}

	/// <summary>
	/// The logged leaderboard lines as (board, time, name, id).
	/// </summary>
	string[][] Lines()
	{
		// Log lines that do not match the pattern, such as status messages, are dropped.
		return Log.Select(l => Regex.Match(l, @"^Leaderboard '(.*)': (\S+) by (.*) \(ID: (\d+)\) on ")).Where(m => m.Success)
			.Select(m => new[] { m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value, m.Groups[4].Value }).ToArray();
	}

	static void AssertBestFirst(string[][] lines)
	{
		// The invariant culture matches the '.' decimal point used in the log.
		float[] times = lines.Select(l => float.Parse(l[1], CultureInfo.InvariantCulture)).ToArray();
		// OrderBy is a stable sort, so equal times pass; the check needs only non-decreasing
		// order.
		Assert.Equal(times.OrderBy(t => t), times);
	}

	[Fact]
	public void StartConnectsAndLogsThePageAroundThePlayer()
	{
		LeaderBoardTest test = Scenes.Leaderboard(out m_rows);
		RecordLog();
		Host.Step(0.05f);
		Assert.Equal("Connecting...", test.m_webStatus.text);
		Host.Step(0.05f);
		Assert.Equal("Connected", test.m_webStatus.text);
		Scenes.Run(0.3f);
		// A player with no score yet is reported at rank -1.
		Assert.Equal("Rank for unknown is -1", test.m_webStatus.text);
		string[][] lines = Lines();
		Assert.Equal(10, lines.Length);
		// The default dropdown entry is the board for section 10.
		Assert.All(lines, l => Assert.Equal("LBTestRoute_010", l[0]));
		Assert.Equal(new[] { "14", "Rider01", "1000" }, lines[0].Skip(1));
		Assert.Equal(new[] { "15.5", "Rider06", "1005" }, lines[1].Skip(1));
		AssertBestFirst(lines);
	}

	[Fact]
	public void Top10ListsTheSelectedLeaderboardBestFirst()
	{
		LeaderBoardTest test = Start();
		// Entry 3 selects the board for whole-route totals, as the check on the board name below
		// confirms.
		test.m_dropDownSelectSection.value = 3;
		test.GetLeaderboardTop10();
		Scenes.Run(0.2f);
		string[][] lines = Lines();
		Assert.Equal(10, lines.Length);
		Assert.All(lines, l => Assert.Equal("LBTestRoute", l[0]));
		Assert.Equal(new[] { "70", "Rider01" }, lines[0].Skip(1).Take(2));
		AssertBestFirst(lines);
	}

	[Fact]
	public void ARunSubmitsEachSectionTimeAndTheTotal()
	{
		LeaderBoardTest test = Start();
		test.OnStartRun();
		test.SubmitNewHighscore();
		// Submitting must log exactly one line, and that line gives the time and the section
		// number.
		Match submitted = Regex.Match(Log.Single(), @"^Submitting score: (\S+) to section (\d+)$");
		float time = float.Parse(submitted.Groups[1].Value, CultureInfo.InvariantCulture);
		Assert.InRange(time, 12f, 40f);
		// A slower time on the same section keeps the best; the total counts both.
		HighscoreManager.CurrentRun.SubmitTimeForSection(submitted.Groups[2].Value, 45f);
		test.OnEndRun();
		// Ending the run clears the current run, so no later submission can reach it.
		Assert.Null(HighscoreManager.CurrentRun);
		Scenes.Run(0.1f);

		// Maps a section number to its dropdown entry, for example section 10 to entry 0.
		test.m_dropDownSelectSection.value = int.Parse(submitted.Groups[2].Value) / 10 - 1;
		test.GetLeaderboardAroundPlayer();
		Scenes.Run(0.2f);
		// The page of ten that holds the rank starts at a multiple of ten.
		int rank = int.Parse(test.m_webStatus.text.Substring("Rank for unknown is ".Length));
		string[][] page = Lines();
		// The rank modulo ten gives the row within the page, for example rank 23 is row 3 of the
		// page for ranks 20 to 29; 1014 is the player's id.
		Assert.Equal(new[] { time.ToString(), "1014" }, new[] { page[rank % 10][1], page[rank % 10][3] });

		Log.Clear();
		test.m_dropDownSelectSection.value = 3;
		test.GetLeaderboardAroundPlayer();
		Scenes.Run(0.2f);
		string[][] lines = Lines();
		// The total board shows the best section time plus the slower 45, because both counted
		// towards the total.
		Assert.Equal((time + 45f).ToString(), lines.Single(l => l[3] == "1014")[1]);
		Assert.All(lines, l => Assert.Equal("LBTestRoute", l[0]));
		AssertBestFirst(lines);
	}

	[Fact]
	public void ANicknameIsShownOnLaterPagesAndAnEmptyOneIsRefused()
	{
		LeaderBoardTest test = Start();
		HighscoreManager.StartRun("LBTestRoute");
		// A run with no section times submits a total of 0.
		HighscoreManager.EndRun();
		test.m_inputFieldNick.text = "Downhill Dan";
		test.OnSubmitUserData();
		Scenes.Run(0.1f);
		test.m_inputFieldNick.text = "";
		test.OnSubmitUserData();
		Scenes.Run(0.1f);
		// The second update uses an empty nickname and fails, which leaves the earlier name in
		// place.
		Assert.Equal(new[] { "Time 0 submitted to 'LBTestRoute': True", "Profile update successful!", "Profile update failed!" }, Log);

		test.m_dropDownSelectSection.value = 3;
		test.GetLeaderboardAroundPlayer();
		Scenes.Run(0.2f);
		// With a time of 0 the player heads the total board and is shown under the new nickname.
		Assert.Equal(new[] { "0", "Downhill Dan", "1014" }, Lines()[0].Skip(1));
	}

	[Fact]
	public void HighscoreRowsShowTheirIconsOnceLoadedAndFade()
	{
		Start();
		m_rows[0].icon = UserLeaderboardIcon.Developer;
		m_rows[1].icon = UserLeaderboardIcon.None;
		var icons = m_rows.Select(r => r.transform.GetComponentsInChildren<UnityEngine.UI.Image>()[0]).ToArray();
		// No sprite is set until the icon assets have loaded.
		Assert.Null(icons[0].sprite);
		Scenes.Run(0.2f);
		Assert.Equal("Developer", icons[0].sprite.name);
		Assert.True(icons[0].enabled);
		// The None icon disables the image rather than showing an empty sprite.
		Assert.False(icons[1].enabled);
		m_rows[2].icon = UserLeaderboardIcon.Supporter;
		// After the icons have loaded, a new icon is applied immediately, without running more
		// frames.
		Assert.Equal("Supporter", icons[2].sprite.name);

		m_rows[0].SetColor(Color.red);
		Assert.All(m_rows[0].GetComponentsInChildren<UnityEngine.UI.Graphic>(), g => Assert.Equal(Color.red, g.color));
		// SetColor tints all five graphics of the row.
		Assert.Equal(5, m_rows[0].GetComponentsInChildren<UnityEngine.UI.Graphic>().Length);

		var group = m_rows[0].GetComponent<CanvasGroup>();
		m_rows[0].FadeOut(0.5f);
		Scenes.Run(0.25f);
		Assert.InRange(group.alpha, 0.1f, 0.9f);
		Scenes.Run(0.3f);
		// After 0.55 s of a 0.5 s fade, alpha has reached exactly 0.
		Assert.Equal(0f, group.alpha);
		m_rows[0].FadeIn(0.5f);
		Scenes.Run(0.55f);
		Assert.Equal(1f, group.alpha);

		m_rows[0].Enabled = false;
		// Setting Enabled to false deactivates the row's game object.
		Assert.False(m_rows[0].gameObject.activeSelf);
	}
}
