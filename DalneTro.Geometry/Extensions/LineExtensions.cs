using Autodesk.Revit.DB;

namespace DalneTro.Geometry.Extensions
{
    public static class LineExtensions
    {
        /// <summary>
        /// A line of the same direction and length that starts at the point.
        /// </summary>
        public static Line MoveTo(this Line line, XYZ point)
        {
            return Line.CreateBound(point, point + (line.GetEndPoint(1) - line.GetEndPoint(0)));
        }
    }
}
