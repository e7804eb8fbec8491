/*
 * Turns a LocomotionParameter's stats into a top speed and four AnimationCurves whose key times
 * are speeds: acceleration, steering, braking and slide drag. Most values blend a MIN/MAX constant
 * pair linearly, so a stat of 0 gives MIN and 1 gives MAX. Each curve property builds a new curve
 * on every read, and steering and braking use their own top-speed formulas rather than MaxSpeed.
 */
using UnityEngine;
using Pelnevia.Downhill.SaveGame.Parameter;

namespace Pelnevia.Downhill.Vehicle
{
public class Locomotion3DCurves
{
	const float TOP_SPEED_MAX = 20.0f;
	const float TOP_SPEED_MIN = 10.0f;
	const float TOP_ACCELERATION_MAX = 100.0f;
	const float TOP_ACCELERATION_MIN = 20.0f;
	const float TOP_HANDLING_MAX = 70.0f;
	const float TOP_HANDLING_MIN = 50.0f;
	const float LOW_HANDLING_MAX = 30.0f;
	const float LOW_HANDLING_MIN = 5.0f;
	const float TOP_BRAKE_MAX = 22.0f;
	const float TOP_BRAKE_MIN = 13.0f;
	const float LOW_BRAKE_MAX = 9.0f;
	const float LOW_BRAKE_MIN = 5.0f;
	const float TOP_SLIDE_DRAG_MAX = 0.998f;
	const float TOP_SLIDE_DRAG_MIN = 0.99f;
	const float LOW_SLIDE_DRAG_MAX = 0.88f;
	const float LOW_SLIDE_DRAG_MIN = 0.8f;

	private LocomotionParameter m_parameter;

	public Locomotion3DCurves(LocomotionParameter parameter)
	{
		this.m_parameter = parameter;
	}

	public float MaxSpeed
	{
		// Speed stat 0 gives 10, 0.5 gives 15, 1 gives 20.
		get { return m_parameter.speed * (TOP_SPEED_MAX - TOP_SPEED_MIN) + TOP_SPEED_MIN; }
	}

	public AnimationCurve InputScaleAcceleration
	{
		get
		{
			Keyframe[] keys = new Keyframe[5];
			// Stats as float values
			float maxSpeed = m_parameter.speed * (TOP_SPEED_MAX - TOP_SPEED_MIN) + TOP_SPEED_MIN;
			// More acceleration and less speed move the roof later; with stats in 0 to 1 it lies
			// between 0.08 and 0.92 of top speed, keeping keys in time order.
			float roofFactor = m_parameter.acceleration * 1.2f - m_parameter.speed * 0.2f;
			float roofSpeedPart = (roofFactor * 0.6f + 0.2f);
			float roofSpeed = roofSpeedPart * maxSpeed;
			float p50 = Mathf.Lerp(0.0f, roofSpeed, 0.3f);
			float p75 = Mathf.Lerp(roofSpeed, maxSpeed, 0.5f);
			float accelBase = TOP_ACCELERATION_MIN + m_parameter.acceleration * (TOP_ACCELERATION_MAX - TOP_ACCELERATION_MIN);
			// Grip affects only the standstill key, scaling it from 0.7 at zero grip to 1.0 at
			// full grip.
			float gripCompensation = Mathf.Sqrt(m_parameter.grip) * 0.3f + 0.7f;

			// Speed 0.5, acceleration 0.5, grip 1 give keys (0, 60), (2.25, 54), (7.5, 30),
			// (11.25, 7.5), (15, 0).
			keys[0] = new Keyframe(0.00f, accelBase * gripCompensation + 0.0f, 0, 0);
			keys[1] = new Keyframe(p50, accelBase * 0.9f + 0.0f, 0, 0);
			keys[2] = new Keyframe(roofSpeed, accelBase * 0.5f + 0.0f, 0, 0);
			keys[3] = new Keyframe(p75, accelBase * 0.125f + 0.0f, 0, 0);
			keys[4] = new Keyframe(maxSpeed, 0.0f, 0, 0);

			AnimationCurve result = new AnimationCurve(keys);
			// Only the inner keys are smoothed; the end keys keep the flat tangents set above.
			result.SmoothTangents(1, 0.0f);
			result.SmoothTangents(2, 0.0f);
			result.SmoothTangents(3, 0.0f);

			return result;
		}
	}

	public AnimationCurve InputScaleSteer
	{
		get
		{
			Keyframe[] keys = new Keyframe[5];
			// Stats as float values
			float maxSpeed = (m_parameter.speed + 1.5f) * TOP_SPEED_MIN * 0.5f + TOP_SPEED_MIN;
			float roofSpeedPart = m_parameter.handling * 0.6f + 0.2f;
			float roofSpeed = roofSpeedPart * maxSpeed;
			float p50 = Mathf.Lerp(0.0f, roofSpeed, 0.5f);
			float p75 = Mathf.Lerp(roofSpeed, maxSpeed, 0.5f);
			float handlingLowBase = LOW_HANDLING_MIN + m_parameter.handling * (LOW_HANDLING_MAX - LOW_HANDLING_MIN);
			float handlingTopValue = TOP_HANDLING_MIN + m_parameter.handling * (TOP_HANDLING_MAX - TOP_HANDLING_MIN);
			float handlingTopBase = handlingTopValue - handlingLowBase;

			// The curve falls from the top handling value at standstill to the low value at top
			// speed; speed 0.5 and handling 0.5 give (0, 60), (5, 55.75), (10, 38.75), (15,
			// 22.81), (20, 17.5).
			keys[0] = new Keyframe(0.0f, handlingLowBase + handlingTopBase, 0, 0);
			keys[1] = new Keyframe(p50, handlingLowBase + handlingTopBase * 0.9f, 0, 0);
			keys[2] = new Keyframe(roofSpeed, handlingLowBase + handlingTopBase * 0.5f, 0, 0);
			keys[3] = new Keyframe(p75, handlingLowBase + handlingTopBase * 0.125f, 0, 0);
			keys[4] = new Keyframe(maxSpeed, handlingLowBase, 0, 0);

			AnimationCurve result = new AnimationCurve(keys);
			result.SmoothTangents(1, 0.0f);
			result.SmoothTangents(2, 0.0f);
			result.SmoothTangents(3, 0.0f);

			return result;
		}
	}

	public AnimationCurve InputScaleBrake
	{
		get
		{
			Keyframe[] keys = new Keyframe[4];
			// Stats as float values
			float maxSpeed = (m_parameter.speed + 1.0f) * TOP_SPEED_MIN * 0.5f + TOP_SPEED_MIN;
			// Roof part is 0.2 to 0.4, larger with weak braking and handling; lower grip then
			// stretches the roof further, while grip also scales both braking levels below,
			// halving them at zero grip.
			float roofSpeedPart = (2.0f - m_parameter.braking - m_parameter.handling) * 0.5f * 0.2f + 0.2f;
			float roofSpeed = roofSpeedPart * maxSpeed * (2.5f - m_parameter.grip) * 0.5f;
			float p50 = Mathf.Lerp(0.0f, roofSpeed, 0.5f);
			float weightCompensation = m_parameter.grip * 0.5f + 0.5f;
			float brakingLowValue = weightCompensation * (LOW_BRAKE_MIN + m_parameter.braking * (LOW_BRAKE_MAX - LOW_BRAKE_MIN));
			float brakingTopValue = weightCompensation * (TOP_BRAKE_MIN + m_parameter.braking * (TOP_BRAKE_MAX - TOP_BRAKE_MIN));
			float brakingTopBase = brakingTopValue - brakingLowValue;

			// Braking climbs to 90% of its range by p50, dips to 85% at the roof, then reaches the
			// full top value at top speed; all stats 1 give (0, 9), (1.5, 20.7), (3, 20.05), (20,
			// 22).
			keys[0] = new Keyframe(0.0f, brakingLowValue + 0.0f, 0, 0);
			keys[1] = new Keyframe(p50, brakingLowValue + brakingTopBase * 0.9f, 0, 0);
			keys[2] = new Keyframe(roofSpeed, brakingLowValue + brakingTopBase * 0.85f, 0, 0);
			keys[3] = new Keyframe(maxSpeed, brakingLowValue + brakingTopBase, 0, 0);

			// Key 0 leaves at half its slope toward key 1, 3.9 in that example; key 1 takes its
			// slope toward key 2 on both sides, about -0.43. Both divide by p50, which stays above
			// zero for stats in 0 to 1.
			keys[0].outTangent = (keys[1].value - keys[0].value) * 0.5f / (keys[1].time - keys[0].time);
			keys[1].outTangent = (keys[2].value - keys[1].value) / (keys[2].time - keys[1].time);
			keys[1].inTangent = keys[1].outTangent;

			AnimationCurve result = new AnimationCurve(keys);
			// Only key 2 is smoothed; the last key stays flat.
			result.SmoothTangents(2, 0.0f);

			return result;
		}
	}

	public AnimationCurve SlideDragBasedOnSpeed
	{
		get
		{
			Keyframe[] keys = new Keyframe[3];
			// Stats as float values
			float maxSpeed = m_parameter.speed * (TOP_SPEED_MAX - TOP_SPEED_MIN) + TOP_SPEED_MIN;
			// Drag roof sits at 30% to 70% of top speed, later with more grip.
			float sliding = m_parameter.grip * 0.4f + 0.3f;
			float roofSpeed = sliding * maxSpeed;
			float slideMinBase = LOW_SLIDE_DRAG_MIN + m_parameter.grip * (LOW_SLIDE_DRAG_MAX - LOW_SLIDE_DRAG_MIN);
			float slideMaxBase = TOP_SLIDE_DRAG_MIN + m_parameter.grip * (TOP_SLIDE_DRAG_MAX - TOP_SLIDE_DRAG_MIN) - slideMinBase;

			// Drag falls from the top value at standstill through the midpoint at the roof to the
			// low base at top speed; grip 1 and speed 0.5 give (0, 0.998), (10.5, 0.939), (15,
			// 0.88).
			keys[0] = new Keyframe(0.0f, slideMinBase + slideMaxBase, 0, 0);
			keys[1] = new Keyframe(roofSpeed, slideMinBase + slideMaxBase * 0.5f, 0, 0);
			keys[2] = new Keyframe(maxSpeed, slideMinBase + 0.0f, 0, 0);

			// Middle key slope is 2.5 times the whole curve's average slope, about -0.0197 in that
			// example; the end keys stay flat.
			keys[1].outTangent = 2.5f * (keys[2].value - keys[0].value) / (keys[2].time - keys[0].time);
			keys[1].inTangent = keys[1].outTangent;

			AnimationCurve slideDrag = new AnimationCurve(keys);

			return slideDrag;
		}
	}
}
}
