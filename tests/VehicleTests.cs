/*
 * Tests the vehicle's physics helpers: how Impact derives the contact position and force from a
 * collision and a velocity, which vehicle interfaces VehicleRigidbody finds on its parent, and how
 * the track region checker fills in the ground information that its sibling receivers share. Each
 * test builds its vehicle with Scenes.Vehicle.
 */
using System;
using UnityEngine;
using Pelnevia.Downhill.Vehicle;
using Xunit;

public class VehicleTests : TestBase
{
	[Fact]
	public void ImpactForceIsSpeedTimesTheHitZoneScale()
	{
		// The expected 5 is half the length of the x and z parts (6, 8) of the second vector,
		// which is 10; y plays no part.
		Assert.Equal(5f, new Impact(new Vector3(1f, 2f, 3f), new Vector3(6f, 9f, 8f), 0.5f).force, 4);

		Collider region;
		VehicleRigidbody body;
		Scenes.Vehicle(out region, out body);
		var zone = Scenes.Obj("HitZone");
		Scenes.Add<VehicleHitZone>(zone, "m_impactScale", 2f);
		// The collider sits on the hit zone object, so its scale of 2 applies: the speed |(3, 0,
		// 4)| = 5 becomes a force of 10.
		var impact = new Impact(new Collision(Scenes.Add<Collider>(zone), new Vector3(4f, 1f, 7f), Vector3.zero), new Vector3(3f, 0f, 4f));
		// The position keeps only the x and z of the contact point (4, 1, 7).
		Assert.Equal("(4.00, 7.00)", impact.position.ToString());
		Assert.Equal(10f, impact.force, 4);

		// A collider with no VehicleHitZone makes the constructor throw.
		Assert.Throws<NullReferenceException>(() => new Impact(new Collision(region, Vector3.zero), new Vector3(3f, 0f, 4f)));
	}

	[Fact]
	public void VehicleRigidbodyFindsOnlyTheInterfacesItsParentHas()
	{
		Collider region;
		VehicleRigidbody body;
		Scenes.Vehicle(out region, out body);
		// Only the state interface is found, because the test vehicle's parent carries only
		// Scenes.VehicleState.
		Assert.IsType<Scenes.VehicleState>(body.vehicleState);
		Assert.Null(body.vehicleInstance);
		Assert.Null(body.vehicleMovement);
	}

	[Fact]
	public void TrackRegionCheckerFeedsTheTrackAndUVToEverySibling()
	{
		Collider region;
		VehicleRigidbody body;
		GameObject checker = Scenes.Vehicle(out region, out body);
		var receivers = checker.transform.parent.GetComponentsInChildren<Scenes.GroundReceiver>();
		checker.transform.position = new Vector3(150f, 0f, 225f);
		Host.Step(0.05f);
		// Before any region is entered the UV stays 0.
		Assert.Equal("(0.00, 0.00)", receivers[0].groundInfo.samplePosition.ToString());
		Assert.Null(receivers[0].groundInfo.terrainMaterial);

		checker.SendMessage("OnTriggerEnter", region);
		Host.Step(0.05f);
		Assert.Equal(2, receivers.Length);
		// Both receivers hold the same ground info object, not copies.
		Assert.Same(receivers[0].groundInfo, receivers[1].groundInfo);
		Assert.Equal("TerrainTrack1", receivers[1].groundInfo.terrainMaterial.name);
		Assert.Equal(new[] { "Grass", "Gravel", "Mud" }, receivers[1].groundInfo.grounds);
		Assert.Equal("(0.50, 0.25)", receivers[1].groundInfo.samplePosition.ToString());
		// Entering a region also moves the checker onto its own collision layer.
		Assert.Equal(Pelnevia.Downhill.LayerCollection.TrackRegionCheckerLayer, checker.layer);

		// A trigger without a TrackRegionCollider is not a track region.
		var other = Scenes.Add<Collider>(Scenes.Obj("Wall"));
		Assert.Throws<NullReferenceException>(() => checker.SendMessage("OnTriggerEnter", other));
	}
}
