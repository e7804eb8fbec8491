/*
 * Shared read-only vectors; zero is (0, 0).
 */
using UnityEngine;

namespace Pelnevia.Framework.Constants
{
    public static class Vector2Constant
    {
        public static readonly Vector2 zero = new Vector2(0f, 0f);
    }
}
