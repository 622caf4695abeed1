/*
 * Lets Revit lines serve as keys in hashed collections, with equality delegated to LineUtils and
 * hashes built from endpoint text.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace DalneTro.Geometry
{
    /// <summary>
    /// Compares two Revit Line objects for geometric equality.
    /// </summary>
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y) =>
            LineUtils.AreLinesEqual(x, y);

        public int GetHashCode(Line obj)
        {
            try
            {
                string p1 = CurveUtils.GetEndPoint(obj, 0).ToString();
                string p2 = CurveUtils.GetEndPoint(obj, 1).ToString();
                // Joins the start and end point text in that order, so a reversed line can hash
                // differently.
                return (p1 + p2).GetHashCode();
            }
            catch { }
            // Any failure reading the endpoints falls back to the object's own hash.
            return obj.GetHashCode();
        }
    }
}
