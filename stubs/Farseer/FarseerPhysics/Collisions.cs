// Stand-in for Farseer Physics 2 (not served by any registry): collision shapes written from
// the calls that 002_tac makes, not Farseer's code.
using System;
using System.Collections.Generic;
using FarseerGames.FarseerPhysics.Dynamics;
using FarseerGames.FarseerPhysics.Interfaces;
using FarseerGames.FarseerPhysics.Mathematics;
using Microsoft.Xna.Framework;

namespace FarseerGames.FarseerPhysics.Collisions
{
    [Flags]
    public enum CollisionCategory
    {
        None = 0,
        Cat1 = 1,
        Cat2 = 2,
        Cat3 = 4,
        Cat4 = 8,
        All = int.MaxValue,
    }

    /// <summary>
    /// Called with (the geom itself, the geom it touches, the contacts); false cancels the response.
    /// </summary>
    public delegate bool CollisionEventHandler(Geom geometry1, Geom geometry2, ContactList contactList);

    public struct Contact
    {
        public Vector2 Position;

        /// <summary>
        /// Unit vector from the other geom toward the geom whose contact list holds it.
        /// </summary>
        public Vector2 Normal;

        public float Penetration;
    }

    public class ContactList : List<Contact>
    {
    }

    /// <summary>
    /// The shape of a body: a circle around the body, or a polygon in the body's own frame.
    /// </summary>
    public class Geom : IIsDisposable
    {
        readonly Vector2[] localVertices;
        readonly float radius;
        readonly List<Geom> ignored = new List<Geom>();

        public Geom(Body body, Vertices vertices)
        {
            Body = body;
            localVertices = vertices.ToArray();
            Init();
        }

        public Geom(Body body, float radius)
        {
            Body = body;
            this.radius = radius;
            Init();
        }

        void Init()
        {
            CollisionCategories = CollisionCategory.All;
            CollidesWith = CollisionCategory.All;
            CollisionEnabled = true;
            FrictionCoefficient = 0.2f;
        }

        public Body Body { get; private set; }
        public CollisionCategory CollisionCategories;
        public CollisionCategory CollidesWith;
        public bool CollisionEnabled;
        public CollisionEventHandler OnCollision;
        public float RestitutionCoefficient;
        public float FrictionCoefficient;
        public bool IsDisposed { get; private set; }

        public void IgnoreCollisionWith(Geom geometry)
        {
            ignored.Add(geometry);
        }

        public void Dispose()
        {
            IsDisposed = true;
        }

        bool IsCircle { get { return localVertices == null; } }

        public Vector2[] WorldVertices
        {
            get { return Array.ConvertAll(localVertices ?? new Vector2[0], Body.GetWorldPosition); }
        }

        public float Radius { get { return radius; } }

        public bool Contains(Vector2 point)
        {
            if (IsCircle)
                return Vector2.DistanceSquared(point, Body.Position) <= radius * radius;
            return Calculator.PolygonContains(WorldVertices, point);
        }

        void GetBounds(out Vector2 min, out Vector2 max)
        {
            if (IsCircle)
            {
                min = Body.Position - new Vector2(radius);
                max = Body.Position + new Vector2(radius);
                return;
            }
            Vector2[] world = WorldVertices;
            min = max = world[0];
            foreach (Vector2 v in world)
            {
                min = Vector2.Min(min, v);
                max = Vector2.Max(max, v);
            }
        }

        internal bool CanCollideWith(Geom other)
        {
            return CollisionEnabled && other.CollisionEnabled
                && (CollisionCategories & other.CollidesWith) != 0
                && (other.CollisionCategories & CollidesWith) != 0
                && !ignored.Contains(other) && !other.ignored.Contains(this)
                && Body != other.Body
                && (!Body.IsStatic || !other.Body.IsStatic);
        }

        /// <summary>
        /// The contacts of this geom with the other, their normals pointing toward this one.
        /// </summary>
        internal ContactList Collide(Geom other)
        {
            ContactList contacts = new ContactList();
            Vector2 min1, max1, min2, max2;
            GetBounds(out min1, out max1);
            other.GetBounds(out min2, out max2);
            if (min1.X > max2.X || min2.X > max1.X || min1.Y > max2.Y || min2.Y > max1.Y)
                return contacts;

            if (IsCircle)
            {
                other.AddPointContact(contacts, Body.Position, radius, 1);
            }
            else if (other.IsCircle)
            {
                AddPointContact(contacts, other.Body.Position, other.radius, -1);
            }
            else
            {
                foreach (Vector2 v in WorldVertices)
                    other.AddPointContact(contacts, v, 0, 1);
                foreach (Vector2 v in other.WorldVertices)
                    AddPointContact(contacts, v, 0, -1);
            }
            return contacts;
        }

        /// <summary>
        /// Adds a contact where a point (a circle's centre with its radius, or a polygon's corner)
        /// reaches into this geom. The normal points out of this geom toward the point, turned
        /// round when sign is -1.
        /// </summary>
        void AddPointContact(ContactList contacts, Vector2 point, float pointRadius, int sign)
        {
            Vector2 surface;
            bool inside;
            if (IsCircle)
            {
                inside = Contains(point);
                Vector2 fromCentre = point - Body.Position;
                surface = Body.Position + (fromCentre == Vector2.Zero ? -Vector2.UnitY : Vector2.Normalize(fromCentre)) * radius;
            }
            else
            {
                Vector2[] world = WorldVertices;
                inside = Calculator.PolygonContains(world, point);
                surface = world[0];
                for (int i = 0; i < world.Length; i++)
                {
                    Vector2 candidate = Calculator.ClosestPointOnSegment(world[i], world[(i + 1) % world.Length], point);
                    if (Vector2.DistanceSquared(candidate, point) < Vector2.DistanceSquared(surface, point))
                        surface = candidate;
                }
            }

            float distance = Vector2.Distance(surface, point);
            if (!inside && distance >= pointRadius)
                return;
            if (distance == 0)
                return;

            Vector2 normal = (inside ? surface - point : point - surface) / distance;
            contacts.Add(new Contact
            {
                Position = surface,
                Normal = normal * sign,
                Penetration = inside ? distance + pointRadius : pointRadius - distance,
            });
        }
    }
}
