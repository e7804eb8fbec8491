/*
 * Serializable camera ranges for distance, pitch and vertical shift, with an absolute flag and an
 * influence weight hidden from the Inspector.
 */
using UnityEngine;
using System;

namespace Pelnevia.Downhill.Cameras.Modifier
{
[Serializable]
public struct CameraModifierParameters
{
	[HideInInspector]
	public float influence;
	public bool absolute;

	public float distanceMin;
	public float distanceMax;

	public float pitchMin;
	public float pitchMax;

	public float verticalShiftMin;
	public float verticalShiftMax;
}
}
