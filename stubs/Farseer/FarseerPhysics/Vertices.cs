// Stand-in for Farseer Physics 2 (not served by any registry); see Collisions.cs.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace FarseerGames.FarseerPhysics.Collisions
{
    /// <summary>
    /// The outline of a polygon, one corner after another.
    /// </summary>
    public class Vertices : List<Vector2>
    {
        // Going east, south, west, north (y grows down), with the two pixels ahead of a corner:
        // ahead on the left and ahead on the right.
        static readonly Point[] Step = { new Point(1, 0), new Point(0, 1), new Point(-1, 0), new Point(0, -1) };
        static readonly Point[] AheadLeft = { new Point(0, -1), new Point(0, 0), new Point(-1, 0), new Point(-1, -1) };
        static readonly Point[] AheadRight = { new Point(0, 0), new Point(-1, 0), new Point(-1, -1), new Point(0, -1) };

        /// <summary>
        /// Traces the outline of the first shape of opaque pixels (alpha above 0), found row by
        /// row, along the pixels' edges: a fully opaque w x h texture gives (0,0), (w,0), (w,h),
        /// (0,h). Diagonal neighbours count as apart. The start, the top-left corner of the first
        /// opaque pixel, is an outer corner passed once, so the walk ends on coming back to it.
        /// </summary>
        public static Vertices CreatePolygon(uint[] data, int width, int height)
        {
            Func<int, int, bool> solid = (x, y) =>
                x >= 0 && y >= 0 && x < width && y < height && (data[y * width + x] >> 24) != 0;

            Vertices vertices = new Vertices();
            int start = Array.FindIndex(data, pixel => (pixel >> 24) != 0);
            if (start < 0)
                return vertices;

            Point startCorner = new Point(start % width, start / width);
            Point corner = startCorner;
            int direction = 0;
            do
            {
                int turned;
                if (!solid(corner.X + AheadRight[direction].X, corner.Y + AheadRight[direction].Y))
                    turned = (direction + 1) % 4;
                else if (solid(corner.X + AheadLeft[direction].X, corner.Y + AheadLeft[direction].Y))
                    turned = (direction + 3) % 4;
                else
                    turned = direction;

                if (turned != direction || vertices.Count == 0)
                    vertices.Add(new Vector2(corner.X, corner.Y));
                direction = turned;
                corner = new Point(corner.X + Step[direction].X, corner.Y + Step[direction].Y);
            }
            while (corner != startCorner);

            return vertices;
        }

        public void Scale(ref Vector2 value)
        {
            for (int i = 0; i < Count; i++)
                this[i] *= value;
        }

        /// <summary>
        /// The centre of the enclosed area.
        /// </summary>
        public Vector2 GetCentroid()
        {
            float area = 0;
            Vector2 sum = Vector2.Zero;
            for (int i = 0; i < Count; i++)
            {
                Vector2 a = this[i], b = this[(i + 1) % Count];
                float cross = a.X * b.Y - b.X * a.Y;
                area += cross / 2;
                sum += (a + b) * cross;
            }
            return area == 0 ? Vector2.Zero : sum / (6 * area);
        }
    }
}
