using Autodesk.Revit.DB;

namespace DalneTro.Geometry
{
    public static class LineUtils
    {
        /// <summary>
        /// True when both lines have the same end points in the same order.
        /// </summary>
        public static bool AreLinesEqual(Line line1, Line line2)
        {
            return line1.GetEndPoint(0).IsAlmostEqualTo(line2.GetEndPoint(0)) &&
                   line1.GetEndPoint(1).IsAlmostEqualTo(line2.GetEndPoint(1));
        }
    }
}
