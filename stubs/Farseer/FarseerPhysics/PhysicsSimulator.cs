// Stand-in for Farseer Physics 2 (not served by any registry): the simulation loop, written
// from the calls that 002_tac makes, not Farseer's code.
using System;
using System.Collections.Generic;
using FarseerGames.FarseerPhysics.Collisions;
using FarseerGames.FarseerPhysics.Dynamics;
using FarseerGames.FarseerPhysics.Dynamics.Joints;
using FarseerGames.FarseerPhysics.Dynamics.Springs;
using FarseerGames.FarseerPhysics.Interfaces;
using Microsoft.Xna.Framework;

namespace FarseerGames.FarseerPhysics
{
    /// <summary>
    /// Steps the bodies, springs, contacts and joints added to it. Anything disposed leaves it.
    /// </summary>
    public class PhysicsSimulator
    {
        readonly List<Body> bodies = new List<Body>();
        readonly List<Geom> geoms = new List<Geom>();
        readonly List<Joint> joints = new List<Joint>();
        readonly List<LinearSpring> springs = new List<LinearSpring>();

        public PhysicsSimulator(Vector2 gravity)
        {
            Gravity = gravity;
        }

        public Vector2 Gravity;

        public List<Geom> GeomList { get { return geoms; } }

        public void Add(Body body) { AddOnce(bodies, body); }
        public void Add(Geom geom) { AddOnce(geoms, geom); }
        public void Add(Joint joint) { AddOnce(joints, joint); }
        internal void Add(LinearSpring spring) { AddOnce(springs, spring); }

        public void Remove(Body body) { bodies.Remove(body); }
        public void Remove(Geom geom) { geoms.Remove(geom); }
        public void Remove(LinearSpring spring) { springs.Remove(spring); }

        static void AddOnce<T>(List<T> list, T item)
        {
            if (!list.Contains(item))
                list.Add(item);
        }

        /// <summary>
        /// One step: springs pull, bodies move, touching geoms are told and pushed apart, welds
        /// hold or break. Callbacks may add or dispose things; that counts from the next step.
        /// </summary>
        public void Update(float seconds)
        {
            Prune(bodies);
            Prune(geoms);
            Prune(springs);
            Prune(joints);

            foreach (LinearSpring spring in springs.ToArray())
                spring.Update();

            foreach (Body body in bodies.ToArray())
                body.Integrate(Gravity, seconds);

            Geom[] current = geoms.ToArray();
            for (int i = 0; i < current.Length; i++)
            {
                for (int j = i + 1; j < current.Length; j++)
                {
                    Geom a = current[i], b = current[j];
                    if (a.IsDisposed || b.IsDisposed || !a.CanCollideWith(b))
                        continue;

                    ContactList contacts = a.Collide(b);
                    if (contacts.Count == 0)
                        continue;

                    ContactList reversed = new ContactList();
                    foreach (Contact c in contacts)
                        reversed.Add(new Contact { Position = c.Position, Normal = -c.Normal, Penetration = c.Penetration });

                    bool respondA = a.OnCollision == null || a.OnCollision(a, b, contacts);
                    bool respondB = b.OnCollision == null || b.OnCollision(b, a, reversed);
                    if (respondA && respondB)
                        Respond(a, b, contacts);
                }
            }

            foreach (Joint joint in joints.ToArray())
                joint.Update();
        }

        /// <summary>
        /// Pushes the two apart along the deepest contact, shared by inverse mass, and bounces
        /// and rubs their velocities along it.
        /// </summary>
        static void Respond(Geom a, Geom b, ContactList contacts)
        {
            Contact deepest = contacts[0];
            foreach (Contact c in contacts)
                if (c.Penetration > deepest.Penetration)
                    deepest = c;

            Body bodyA = a.Body, bodyB = b.Body;
            float inverseA = bodyA.InverseMass, inverseB = bodyB.InverseMass;
            float inverseSum = inverseA + inverseB;
            if (inverseSum == 0)
                return;

            Vector2 normal = deepest.Normal;
            bodyA.Position += normal * deepest.Penetration * inverseA / inverseSum;
            bodyB.Position -= normal * deepest.Penetration * inverseB / inverseSum;

            Vector2 relative = bodyA.LinearVelocity - bodyB.LinearVelocity;
            float approach = Vector2.Dot(relative, normal);
            if (approach >= 0)
                return;

            float restitution = Math.Max(a.RestitutionCoefficient, b.RestitutionCoefficient);
            float impulse = -(1 + restitution) * approach / inverseSum;
            Vector2 tangent = relative - approach * normal;
            float friction = (a.FrictionCoefficient + b.FrictionCoefficient) / 2;
            Vector2 frictionImpulse = Vector2.Zero;
            if (tangent != Vector2.Zero)
            {
                float slide = tangent.Length();
                frictionImpulse = -tangent / slide * Math.Min(slide / inverseSum, friction * impulse);
            }

            Vector2 total = normal * impulse + frictionImpulse;
            bodyA.LinearVelocity += total * inverseA;
            bodyB.LinearVelocity -= total * inverseB;
        }

        /// <summary>
        /// Every geom whose shape holds the point, whether or not it collides.
        /// </summary>
        public List<Geom> CollideAll(Vector2 point)
        {
            return geoms.FindAll(geom => !geom.IsDisposed && geom.Contains(point));
        }

        static void Prune<T>(List<T> list) where T : IIsDisposable
        {
            list.RemoveAll(item => item.IsDisposed);
        }
    }
}
