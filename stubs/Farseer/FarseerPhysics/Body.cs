// Stand-in for Farseer Physics 2 (not served by any registry): a plain rigid body written from
// the calls that 002_tac makes, not Farseer's code.
using System;
using FarseerGames.FarseerPhysics.Interfaces;
using FarseerGames.FarseerPhysics.Mathematics;
using Microsoft.Xna.Framework;

namespace FarseerGames.FarseerPhysics.Dynamics
{
    /// <summary>
    /// A rigid body. A static body never moves under the simulation; a dynamic one integrates the
    /// simulator's gravity and the forces and impulses applied since the last step.
    /// </summary>
    public class Body : IIsDisposable
    {
        Vector2 force;
        float torque;

        public Body(float mass, float momentOfInertia)
        {
            Mass = mass;
            MomentOfInertia = momentOfInertia;
            RotationalDragCoefficient = 0.001f;
        }

        public Vector2 Position;
        public float Rotation;
        public Vector2 LinearVelocity;
        public float AngularVelocity;
        public bool IsStatic;
        public float RotationalDragCoefficient;
        public float Mass { get; private set; }
        public float MomentOfInertia { get; private set; }
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// 0 for a static body, so contacts and joints leave it where it is.
        /// </summary>
        public float InverseMass { get { return IsStatic || Mass <= 0 ? 0 : 1 / Mass; } }

        public void ApplyForce(Vector2 amount)
        {
            force += amount;
        }

        public void ApplyAngularImpulse(float amount)
        {
            if (!IsStatic && MomentOfInertia > 0)
                AngularVelocity += amount / MomentOfInertia;
        }

        /// <summary>
        /// Stops the body: velocities and the forces waiting for the next step are cleared.
        /// </summary>
        public void ResetDynamics()
        {
            LinearVelocity = Vector2.Zero;
            AngularVelocity = 0;
            force = Vector2.Zero;
            torque = 0;
        }

        /// <summary>
        /// A point given in the body's own frame, in world coordinates.
        /// </summary>
        public Vector2 GetWorldPosition(Vector2 localPosition)
        {
            return Position + Calculator.Rotate(localPosition, Rotation);
        }

        public void Dispose()
        {
            IsDisposed = true;
        }

        internal void ApplyForceAtPoint(Vector2 amount, Vector2 worldPoint)
        {
            force += amount;
            Vector2 arm = worldPoint - Position;
            torque += arm.X * amount.Y - arm.Y * amount.X;
        }

        internal Vector2 GetPointVelocity(Vector2 worldPoint)
        {
            Vector2 arm = worldPoint - Position;
            return LinearVelocity + new Vector2(-AngularVelocity * arm.Y, AngularVelocity * arm.X);
        }

        internal void Integrate(Vector2 gravity, float seconds)
        {
            if (!IsStatic)
            {
                LinearVelocity += (gravity + force / Mass) * seconds;
                AngularVelocity += torque / MomentOfInertia * seconds;

                // Drag takes away turning in proportion to the turning, never reversing it.
                float drag = RotationalDragCoefficient * seconds / MomentOfInertia;
                AngularVelocity *= Math.Max(0, 1 - drag);

                Position += LinearVelocity * seconds;
                Rotation += AngularVelocity * seconds;
            }
            force = Vector2.Zero;
            torque = 0;
        }
    }
}
