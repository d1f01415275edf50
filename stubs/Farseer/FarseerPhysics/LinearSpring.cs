// Stand-in for Farseer Physics 2 (not served by any registry); see PhysicsSimulator.cs.
using FarseerGames.FarseerPhysics.Interfaces;
using Microsoft.Xna.Framework;

namespace FarseerGames.FarseerPhysics.Dynamics.Springs
{
    /// <summary>
    /// Pulls two points, each fixed on its body, back to the distance they had when it was made,
    /// by SpringConstant per unit of stretch, damped by DampingConstant per unit of speed.
    /// </summary>
    public class LinearSpring : IIsDisposable
    {
        public LinearSpring(Body body1, Vector2 attachPoint1, Body body2, Vector2 attachPoint2, float springConstant, float dampingConstant)
        {
            Body1 = body1;
            Body2 = body2;
            AttachPoint1 = attachPoint1;
            AttachPoint2 = attachPoint2;
            SpringConstant = springConstant;
            DampingConstant = dampingConstant;
            RestLength = Vector2.Distance(body1.GetWorldPosition(attachPoint1), body2.GetWorldPosition(attachPoint2));
        }

        public Body Body1 { get; private set; }
        public Body Body2 { get; private set; }
        public Vector2 AttachPoint1;
        public Vector2 AttachPoint2;
        public float SpringConstant;
        public float DampingConstant;
        public float RestLength;
        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            IsDisposed = true;
        }

        /// <summary>
        /// Stops the motion the spring carries: both bodies it links come to rest.
        /// </summary>
        public void ResetDynamics()
        {
            Body1.ResetDynamics();
            Body2.ResetDynamics();
        }

        internal void Update()
        {
            Vector2 point1 = Body1.GetWorldPosition(AttachPoint1);
            Vector2 point2 = Body2.GetWorldPosition(AttachPoint2);
            Vector2 difference = point2 - point1;
            float length = difference.Length();
            if (length == 0)
                return;

            Vector2 direction = difference / length;
            float closing = Vector2.Dot(Body2.GetPointVelocity(point2) - Body1.GetPointVelocity(point1), direction);
            Vector2 force = direction * (SpringConstant * (length - RestLength) + DampingConstant * closing);

            Body1.ApplyForceAtPoint(force, point1);
            Body2.ApplyForceAtPoint(-force, point2);
        }
    }
}
