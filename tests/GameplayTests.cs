/*
 * Tests five unrelated gameplay pieces, each against a fresh engine set up by TestBase: lookups
 * and cell parsing in the Wheels table, the curves Locomotion3DCurves builds from vehicle stats,
 * the 3D noise texture put on a material, the camera rig and cat throwing driven by simulated
 * mouse input, and the analytics hits sent at start and on collisions. Log checks work only after
 * RecordLog has been called.
 */
using System;
using System.Linq;
using Google2u;
using UnityEngine;
using Pelnevia.Downhill.SaveGame.Parameter;
using Pelnevia.Downhill.Vehicle;
using Xunit;

public class GameplayTests : TestBase
{
	[Fact]
	public void WheelsRowsAreFoundByIdAndNameAndReadByColumn()
	{
		RecordLog();
		var table = Wheels.Instance;
		WheelsRow spikes = table.GetRow(Wheels.rowIds.WH_SPIKES);
		// The enum and string overloads of GetRow return the same row object, so the name lookup
		// resolves to the row and does not build a copy.
		Assert.Same(spikes, table.GetRow("WH_SPIKES"));
		Assert.Same(table.Rows[1], table.GetGenRow("WH_RACING"));
		Assert.Equal("wh_d", spikes[0]);
		Assert.Equal("19", spikes.GetStringData("Grip"));
		// Column names are matched case-sensitively, and an unknown name gives an empty string
		// rather than null.
		Assert.Equal("", spikes.GetStringData("grip"));
		// An index past the last column also gives an empty string instead of throwing.
		Assert.Equal("", spikes[10]);
		Assert.StartsWith("{Prefab : wh_d} {Available : True} {Default : False} {Price : 120}", spikes.ToString());

		// Name lookups are case-sensitive, so a lowercase id fails, logs a message and returns
		// null.
		Assert.Null(table.GetRow("wh_spikes"));
		Assert.Null(table.GetGenRow("WH_TRACTOR"));
		// A number parses as an enum value and indexes past the rows; that exception is an
		// ArgumentException too.
		Assert.Null(table.GetRow("7"));
		// Each failed string lookup adds exactly one log line, in call order.
		Assert.Equal(new[] { "wh_spikes is not a member of the rowIds enumeration.", "WH_TRACTOR is not a member of the rowIds enumeration.", "7 is not a member of the rowIds enumeration." }, Log);
		// Unlike the string overload, the enum overload does not catch an out-of-range value, so
		// the index error reaches the caller.
		Assert.Throws<ArgumentOutOfRangeException>(() => table.GetRow((Wheels.rowIds)7));
	}

	[Fact]
	public void WheelsRowLogsACellThatIsNoNumber()
	{
		RecordLog();
		// The arguments are the id followed by the cells in column order, so "yes" is Available
		// and the last "x" is Weight.
		var row = new WheelsRow("WH_X", " wh_x ", "yes", "FALSE", "1,200", "4.5", "0", "0", "0", "0", "x");
		// Spaces around the prefab cell are trimmed, and "1,200" is read with its thousands
		// separator as 1200.
		Assert.Equal("wh_x", row._Prefab);
		Assert.Equal(1200, row._Price);
		Assert.Equal(4.5f, row._Speed);
		// A cell that cannot be converted logs its field and value and does not stop the other
		// cells from being parsed.
		Assert.Equal(new[] { "Failed To Convert _Available string: yes to bool", "Failed To Convert _Weight string: x to float" }, Log);
	}

	[Fact]
	public void LocomotionCurvesFollowTheStats()
	{
		var slow = new Locomotion3DCurves(new LocomotionParameter { speed = 0.2f, acceleration = 0.9f, handling = 0.4f, braking = 0.3f, grip = 0.6f });
		var fast = new Locomotion3DCurves(new LocomotionParameter { speed = 0.8f, acceleration = 0.3f, handling = 0.7f, braking = 0.9f, grip = 0.1f });
		Assert.Equal(12f, slow.MaxSpeed, 4);
		Assert.Equal(18f, fast.MaxSpeed, 4);

		Keyframe[] acceleration = slow.InputScaleAcceleration.keys;
		// The last key time equals this vehicle's MaxSpeed of 12.
		Assert.Equal(new[] { 0f, 2.9664f, 9.888f, 10.944f, 12f }, acceleration.Select(k => (float)Math.Round(k.time, 4)));
		// With grip 0.6 the first value is 92 × (√0.6 × 0.3 + 0.7), so grip affects only 30% of
		// the start value.
		Assert.Equal(92f * (Mathf.Sqrt(0.6f) * 0.3f + 0.7f), acceleration[0].value, 3);
		// Smoothed inner keys take the mean of the slopes to their neighbours; the ends stay flat.
		float slope = ((acceleration[1].value - acceleration[0].value) / acceleration[1].time + (acceleration[2].value - acceleration[1].value) / (acceleration[2].time - acceleration[1].time)) / 2f;
		Assert.Equal(slope, acceleration[1].outTangent, 4);
		Assert.Equal(0f, acceleration[4].inTangent);

		Keyframe[] steer = fast.InputScaleSteer.keys;
		Assert.Equal(new[] { 64f, 59.85f, 43.25f, 27.6875f, 22.5f }, steer.Select(k => (float)Math.Round(k.value, 4)));

		Keyframe[] brake = fast.InputScaleBrake.keys;
		Assert.Equal(4, brake.Length);
		// The first brake key's out tangent is half the slope of the line to the second key.
		Assert.Equal((brake[1].value - brake[0].value) * 0.5f / brake[1].time, brake[0].outTangent, 4);
		// Inner keys get equal in and out tangents, which keeps the curve smooth through them.
		Assert.Equal(brake[1].outTangent, brake[1].inTangent);
		Assert.Equal(0.55f * (13f + 8.1f), brake[3].value, 3);

		Keyframe[] drag = slow.SlideDragBasedOnSpeed.keys;
		Assert.Equal(0.9948f, drag[0].value, 4);
		Assert.Equal(2.5f * (drag[2].value - drag[0].value) / 12f, drag[1].outTangent, 5);
	}

	[Fact]
	public void TexApplyNoiseGivesTheMaterialAGreyNoiseVolume()
	{
		var texture = (Texture3D)Scenes.Noise().GetTexture("_Noise3D");
		Color[] pixels = texture.GetPixels();
		Assert.Equal(new[] { 16, 16, 16 }, new[] { texture.width, texture.height, texture.depth });
		Assert.All(pixels, p => Assert.True(p.r == p.g && p.g == p.b && p.a == 1f && p.r >= 0f && p.r <= 1f));
		// Out of 16 × 16 × 16 = 4096 voxels, more than 100 distinct grey levels show that the
		// volume is noise and not a flat colour.
		Assert.True(pixels.Select(p => p.r).Distinct().Count() > 100);
	}

	[Fact]
	public void RightDragRotatesTheRigAndAHeldClickThrowsACat()
	{
		Camera camera = Scenes.Cats();
		Input.mousePosition = new Vector3(960f, 540f, 0f);
		// The first step records the starting mouse position; only movement while the right button
		// is held turns the rig.
		Host.Step(0.05f);
		Input.SetMouseButton(1, true);
		Input.mousePosition = new Vector3(1152f, 636f, 0f);
		Host.Step(0.05f);
		Input.SetMouseButton(1, false);
		Input.mousePosition = new Vector3(1000f, 100f, 0f);
		// The move after the button is released must leave the rotation unchanged.
		Host.Step(0.05f);
		// The drag of (192, 96) pixels becomes 192 × 90 / 1920 = 9° of yaw and 96 × 45 / 1920 =
		// 2.25° of pitch.
		Assert.Equal(Quaternion.Euler(96f * 45f / 1920f, 192f * 90f / 1920f, 0f).ToString(), camera.transform.parent.rotation.ToString());

		Rigidbody cat = Scenes.ThrowCat(1.0f);
		Ray ray = camera.ScreenPointToRay(Input.mousePosition);
		// The cat spawns one unit along the ray from the camera through the mouse.
		Assert.Equal((ray.origin + ray.direction).ToString(), cat.transform.position.ToString());
		Assert.Equal((ray.direction * 10f).ToString(), cat.velocity.ToString());
		Scenes.Run(9.9f);
		// At 9.9 seconds the cat still exists, and 0.15 seconds later it is gone.
		Assert.Single(UnityEngine.Object.FindObjectsOfType<Rigidbody>());
		Scenes.Run(0.15f);
		Assert.Empty(UnityEngine.Object.FindObjectsOfType<Rigidbody>());

		Assert.Equal(15f, Scenes.ThrowCat(3.0f).velocity.magnitude, 3);
	}

	[Fact]
	public void TrackingTestLogsTheStartAndEachCollision()
	{
		GoogleAnalyticsV4 analytics = Scenes.Tracking();
		Scenes.Run(1.7f);
		analytics.gameObject.SendMessage("OnCollisionEnter", new Collision(null, Vector3.zero));
		Scenes.Run(2.5f);
		analytics.gameObject.SendMessage("OnCollisionEnter", new Collision(null, Vector3.zero));
		// The last field of each hit is 0 at start, 1 after about 1.7 s and 4 after about 4.2 s of
		// run time.
		Assert.Equal(new[] { "Run start Game started 0", "Run collision Bounce Baby! 1", "Run collision Bounce Baby! 4" },
			analytics.hits.Select(h => h.category + " " + h.action + " " + h.label + " " + h.value));
	}
}
