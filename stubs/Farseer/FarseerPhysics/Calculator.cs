// Stand-in for Farseer Physics 2 (not served by any registry); see Body.cs.
using System;
using Microsoft.Xna.Framework;

namespace FarseerGames.FarseerPhysics.Mathematics
{
    /// <summary>
    /// Plane geometry the bodies, geoms and joints share.
    /// </summary>
    public static class Calculator
    {
        public static Vector2 Rotate(Vector2 v, float angle)
        {
            float cos = (float)Math.Cos(angle), sin = (float)Math.Sin(angle);
            return new Vector2(v.X * cos - v.Y * sin, v.X * sin + v.Y * cos);
        }

        /// <summary>
        /// The point of segment a-b nearest to p.
        /// </summary>
        public static Vector2 ClosestPointOnSegment(Vector2 a, Vector2 b, Vector2 p)
        {
            Vector2 ab = b - a;
            float lengthSquared = ab.LengthSquared();
            if (lengthSquared == 0)
                return a;
            float t = MathHelper.Clamp(Vector2.Dot(p - a, ab) / lengthSquared, 0, 1);
            return a + ab * t;
        }

        /// <summary>
        /// Even-odd test, so it holds for concave outlines too.
        /// </summary>
        public static bool PolygonContains(Vector2[] polygon, Vector2 p)
        {
            bool inside = false;
            for (int i = 0, j = polygon.Length - 1; i < polygon.Length; j = i++)
            {
                Vector2 a = polygon[i], b = polygon[j];
                if ((a.Y > p.Y) != (b.Y > p.Y) && p.X < (b.X - a.X) * (p.Y - a.Y) / (b.Y - a.Y) + a.X)
                    inside = !inside;
            }
            return inside;
        }
    }
}
