/*
 * Holds a pair of points with a tag naming how the link between them is travelled.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Studio
{
    public class WayPoint
    {
        public Point pointA;
        public Point pointB;
        public WayPointLink link; 
    }
    public enum WayPointLink
    {
        walking,
        running,
        jumbing
    }
}
