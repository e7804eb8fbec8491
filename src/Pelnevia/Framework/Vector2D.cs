using UnityEngine;

namespace Pelnevia.Framework
{
    /// <summary>
    /// A vector on the ground plane: x and z of a world position or speed.
    /// </summary>
    public struct Vector2D
    {
        public float x;
        public float z;

        public Vector2D(float x, float z)
        {
            this.x = x;
            this.z = z;
        }

        public float magnitude
        {
            get { return Mathf.Sqrt(x * x + z * z); }
        }

        public static implicit operator Vector2D(Vector3 value)
        {
            return new Vector2D(value.x, value.z);
        }

        public override string ToString()
        {
            return new Vector2(x, z).ToString();
        }
    }
}
