// Stand-in for Farseer's demo debug view (not served by any registry): a plain outline of every
// geom, written from the calls that 002_tac makes.
using System;
using FarseerGames.FarseerPhysics;
using FarseerGames.FarseerPhysics.Collisions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace DemoBaseXNA
{
    public class PhysicsSimulatorView
    {
        const int CircleSegments = 16;
        readonly PhysicsSimulator physicsSimulator;
        Texture2D pixel;

        public PhysicsSimulatorView(PhysicsSimulator physicsSimulator)
        {
            this.physicsSimulator = physicsSimulator;
        }

        public void LoadContent(GraphicsDevice graphicsDevice, ContentManager content)
        {
            pixel = new Texture2D(graphicsDevice, 1, 1);
            pixel.SetData(new[] { Color.White });
        }

        /// <summary>
        /// Draws inside the caller's Begin and End, so the caller's camera applies.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            foreach (Geom geom in physicsSimulator.GeomList)
            {
                Vector2[] outline = geom.WorldVertices;
                if (outline.Length == 0)
                {
                    outline = new Vector2[CircleSegments];
                    for (int i = 0; i < CircleSegments; i++)
                    {
                        float angle = MathHelper.TwoPi * i / CircleSegments;
                        outline[i] = geom.Body.Position + geom.Radius * new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
                    }
                }

                Color color = geom.Body.IsStatic ? Color.Green : Color.Red;
                for (int i = 0; i < outline.Length; i++)
                {
                    Vector2 start = outline[i], end = outline[(i + 1) % outline.Length];
                    float angle = (float)Math.Atan2(end.Y - start.Y, end.X - start.X);
                    spriteBatch.Draw(pixel, start, null, color, angle, Vector2.Zero,
                        new Vector2(Vector2.Distance(start, end), 1), SpriteEffects.None, 0);
                }
            }
        }
    }
}
