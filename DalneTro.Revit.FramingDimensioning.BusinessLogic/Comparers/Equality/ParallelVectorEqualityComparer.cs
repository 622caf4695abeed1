using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace DalneTro.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality;

/// <summary>
/// Treats vectors that point the same or the opposite way as equal, whatever their length.
/// </summary>
public class ParallelVectorEqualityComparer : IEqualityComparer<XYZ>
{
    private const double Tolerance = 1e-6;

    public bool Equals(XYZ vector1, XYZ vector2)
    {
        return vector1.Normalize().CrossProduct(vector2.Normalize()).GetLength() < Tolerance;
    }

    /// <summary>
    /// Hashes the unit vector turned so that its first non-zero coordinate is positive, so
    /// opposite vectors hash alike.
    /// </summary>
    public int GetHashCode(XYZ vector)
    {
        XYZ unit = vector.Normalize();
        double first = Math.Abs(unit.X) > Tolerance ? unit.X : Math.Abs(unit.Y) > Tolerance ? unit.Y : unit.Z;
        if (first < 0)
        {
            unit = -unit;
        }
        long x = (long)Math.Round(unit.X / Tolerance);
        long y = (long)Math.Round(unit.Y / Tolerance);
        long z = (long)Math.Round(unit.Z / Tolerance);
        return (x, y, z).GetHashCode();
    }
}
