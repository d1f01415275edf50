// Stand-in for Farseer Physics 2 (not served by any registry): the factories 002_tac calls,
// written from those calls, not Farseer's code. Those given a simulator add what they make to it.
using System.Linq;
using FarseerGames.FarseerPhysics.Collisions;
using FarseerGames.FarseerPhysics.Dynamics;
using FarseerGames.FarseerPhysics.Dynamics.Springs;
using Microsoft.Xna.Framework;

namespace FarseerGames.FarseerPhysics.Factories
{
    public class BodyFactory
    {
        public static readonly BodyFactory Instance = new BodyFactory();

        public Body CreateRectangleBody(float width, float height, float mass)
        {
            return new Body(mass, mass * (width * width + height * height) / 12);
        }

        public Body CreateRectangleBody(PhysicsSimulator physicsSimulator, float width, float height, float mass)
        {
            return Added(physicsSimulator, CreateRectangleBody(width, height, mass));
        }

        public Body CreateCircleBody(PhysicsSimulator physicsSimulator, float radius, float mass)
        {
            return Added(physicsSimulator, new Body(mass, mass * radius * radius / 2));
        }

        /// <summary>
        /// The moment of inertia is taken about the outline's centroid, as for a ring of its corners.
        /// </summary>
        public Body CreatePolygonBody(PhysicsSimulator physicsSimulator, Vertices vertices, float mass)
        {
            Vector2 centroid = vertices.GetCentroid();
            float spread = vertices.Count == 0 ? 1 : vertices.Average(v => Vector2.DistanceSquared(v, centroid));
            return Added(physicsSimulator, new Body(mass, mass * spread));
        }

        static Body Added(PhysicsSimulator physicsSimulator, Body body)
        {
            physicsSimulator.Add(body);
            return body;
        }
    }

    public class GeomFactory
    {
        public static readonly GeomFactory Instance = new GeomFactory();

        /// <summary>
        /// A rectangle centred on the body.
        /// </summary>
        public Geom CreateRectangleGeom(Body body, float width, float height)
        {
            Vertices vertices = new Vertices
            {
                new Vector2(-width / 2, -height / 2), new Vector2(width / 2, -height / 2),
                new Vector2(width / 2, height / 2), new Vector2(-width / 2, height / 2),
            };
            return new Geom(body, vertices);
        }

        public Geom CreateRectangleGeom(PhysicsSimulator physicsSimulator, Body body, float width, float height)
        {
            return Added(physicsSimulator, CreateRectangleGeom(body, width, height));
        }

        /// <summary>
        /// A true circle around the body; the edge count is not needed for it.
        /// </summary>
        public Geom CreateCircleGeom(PhysicsSimulator physicsSimulator, Body body, float radius, int numberOfEdges)
        {
            return Added(physicsSimulator, new Geom(body, radius));
        }

        /// <summary>
        /// The vertices keep their coordinates in the body's frame; the grid cell size is not
        /// needed for exact tests.
        /// </summary>
        public Geom CreatePolygonGeom(PhysicsSimulator physicsSimulator, Body body, Vertices vertices, float collisionGridCellSize)
        {
            return Added(physicsSimulator, new Geom(body, vertices));
        }

        static Geom Added(PhysicsSimulator physicsSimulator, Geom geom)
        {
            physicsSimulator.Add(geom);
            return geom;
        }
    }

    public class SpringFactory
    {
        public static readonly SpringFactory Instance = new SpringFactory();

        public LinearSpring CreateLinearSpring(PhysicsSimulator physicsSimulator, Body body1, Vector2 attachPoint1,
            Body body2, Vector2 attachPoint2, float springConstant, float dampingConstant)
        {
            LinearSpring spring = new LinearSpring(body1, attachPoint1, body2, attachPoint2, springConstant, dampingConstant);
            physicsSimulator.Add(spring);
            return spring;
        }
    }
}
