/*
 * Factory delegate that returns a ragdoll GameObject for a given player transform.
 */
using UnityEngine;

namespace Pelnevia.Downhill.Factories {
public delegate GameObject GetRagdollInstance(Transform playerTransform);
}
