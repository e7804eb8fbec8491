/*
 * Five vehicle stats kept as plain serializable fields; this class does not itself hold them to
 * 0..1.
 */
using System;

namespace Pelnevia.Downhill.SaveGame.Parameter
{
    /// <summary>
    /// A vehicle's stats, each 0..1.
    /// </summary>
    [Serializable]
    public class LocomotionParameter
    {
        public float speed;
        public float acceleration;
        public float handling;
        public float braking;
        public float grip;
    }
}
