/*
 * Groups nine parameterless play-mode simulation methods for collisions, groups and categories,
 * springs and joints. Every body is empty and the class holds no state, so calls have no effect
 * and need no order.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zeus.Classes.Engines
{
    public class PhysicsEngine
    {
        #region Play Mode Methods

        public void SimulationTwoBodyCollioion()
        {
         }

        public void SimulationGroupAndCategories()
        {
        }

        public void SimulationLinerSpring()
        {
        }

        public void SimulationAngleSpring()
        {
        }

        public void SimulationJointPin()
        {
        }

        public void SimulationJointAngle()
        {
        }

        public void SimulationJointSilder()
        {
        }

        public void SimulationJointRevolute()
        {
        }

        public void SimulationJointLimitAngle()
        {
        }

        #endregion
    }
}
