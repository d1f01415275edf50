// Stand-in for Farseer Physics 2 (not served by any registry); see PhysicsSimulator.cs.
using System;
using FarseerGames.FarseerPhysics.Interfaces;
using Microsoft.Xna.Framework;

namespace FarseerGames.FarseerPhysics.Dynamics.Joints
{
    public abstract class Joint : IIsDisposable
    {
        protected Joint()
        {
            Breakpoint = float.MaxValue;
        }

        /// <summary>
        /// The most the joint carries in one step (mass times the speed it takes away) before it
        /// breaks.
        /// </summary>
        public float Breakpoint;

        public bool IsBroken { get; protected set; }

        public virtual bool IsDisposed { get { return false; } }

        public event EventHandler<EventArgs> Broke;

        internal abstract void Update();

        protected void Break()
        {
            IsBroken = true;
            if (Broke != null)
                Broke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Holds the first body where it stood against the second when welded, until the load of one
    /// step passes Breakpoint; then it raises Broke once and lets go.
    /// </summary>
    public class WeldJoint : Joint
    {
        readonly Body body1, body2;
        readonly Vector2 offset;
        readonly float angle;

        public WeldJoint(Body body1, Body body2, Vector2 anchor)
        {
            this.body1 = body1;
            this.body2 = body2;
            offset = Mathematics.Calculator.Rotate(body1.Position - body2.Position, -body2.Rotation);
            angle = body1.Rotation - body2.Rotation;
        }

        public override bool IsDisposed { get { return body1.IsDisposed || body2.IsDisposed; } }

        internal override void Update()
        {
            if (IsBroken || body1.IsStatic)
                return;

            float load = body1.Mass * (body1.LinearVelocity - body2.LinearVelocity).Length();
            if (load > Breakpoint)
            {
                Break();
                return;
            }

            body1.Position = body2.GetWorldPosition(offset);
            body1.Rotation = body2.Rotation + angle;
            body1.LinearVelocity = body2.LinearVelocity;
            body1.AngularVelocity = body2.AngularVelocity;
        }
    }
}
