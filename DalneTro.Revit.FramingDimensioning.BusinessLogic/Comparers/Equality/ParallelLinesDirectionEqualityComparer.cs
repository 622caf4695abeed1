using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace DalneTro.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality;

/// <summary>
/// Represent an equality comparer for a pair of Revit <see cref="Line"/> .
/// </summary>
public class ParallelLinesDirectionEqualityComparer : IEqualityComparer<Line>
{
    private IEqualityComparer<XYZ> _parallelVectorEqualityComparer;

    public ParallelLinesDirectionEqualityComparer()
    {
        Initialize();
    }

    /// <summary>
    /// Init start values
    /// </summary>
    public void Initialize()
    {
        _parallelVectorEqualityComparer = new ParallelVectorEqualityComparer();
    }

    /// <summary>
    /// Determines whether the directions of two Revit <see cref="Line"/> are parallel.
    /// </summary>
    /// <param name="line1"></param>
    /// <param name="line2"></param>
    /// <returns></returns>
    public bool Equals(Line line1, Line line2)
    {
        // Only the directions are compared, so lines at different positions count as equal when
        // parallel.
        return _parallelVectorEqualityComparer.Equals(line1.Direction, line2.Direction);
    }

    /// <summary>
    /// Produces a hash code for the specified Revit <see cref="Line"/> appropriate for the comparer used.
    /// </summary>
    /// <param name="line"> A Revit <see cref="Line"/> </param>
    /// <returns> A 32-bit signed integer hash code </returns>
    public int GetHashCode(Line line)
    {
        // Hash the direction through the same comparer Equals uses, so lines it treats as equal
        // get equal hash codes, as dictionaries and hash sets require.
        return _parallelVectorEqualityComparer.GetHashCode(line.Direction);
    }
}
