namespace DalneTro.Revit.InsertExtensions.Model;

using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Base;
using DalneTro.Geometry.Extensions;
using FramingExtensions4D.Forms.SmartDetails.VM.Rules;
using Searching.ElementSearchers;

/// <summary>
/// Finds the elements whose location lines cross the host's planes near an intersection line.
/// </summary>
public class IntersectionsFinder
{
    private const double Tolerance = 1e-9;

    private readonly ElementHost _elementHost;
    private readonly SDRule _rule;
    private readonly IElementSearcher? _elementSearcher;

    public IntersectionsFinder(ElementHost elementHost, SDRule rule, IElementSearcher? elementSearcher)
    {
        _elementHost = elementHost;
        _rule = rule;
        _elementSearcher = elementSearcher;
    }

    /// <summary>
    /// The searcher's elements; without a searcher, the other elements of the host's document.
    /// </summary>
    protected virtual IEnumerable<Tuple<Element, Transform>> GetIntersectingElementsLight()
    {
        if (_elementSearcher != null)
        {
            return _elementSearcher.SearchElements(_elementHost, _rule);
        }
        Element host = _elementHost.Element;
        return new FilteredElementCollector(host.Document).ToElements()
            .Where(element => !element.Id.Equals(host.Id))
            .Select(element => Tuple.Create(element, Transform.Identity));
    }

    /// <summary>
    /// Each crossing of an element's line with a plane that lies within IntersectionMaxDistance of
    /// the intersection line, on it or along a search direction: the element, its transform, its
    /// transformed line, the crossing point and the intersection line moved to that point.
    /// </summary>
    protected virtual IEnumerable<Tuple<Element, Transform, Line, XYZ, Line>> GetIntesectingElements(
        Line intersectionLine, List<Plane> elementPlanes, List<XYZ> intersectionSearchDirections)
    {
        foreach (Tuple<Element, Transform> around in GetIntersectingElementsLight())
        {
            if (!(around.Item1.Location is LocationCurve { Curve: Line elementLine }))
            {
                continue;
            }
            XYZ start = around.Item2.OfPoint(elementLine.GetEndPoint(0));
            XYZ end = around.Item2.OfPoint(elementLine.GetEndPoint(1));
            Line line = Line.CreateBound(start, end);
            foreach (Plane plane in elementPlanes)
            {
                double along = plane.Normal.DotProduct(end - start);
                if (Math.Abs(along) < Tolerance)
                {
                    continue;
                }
                double parameter = plane.Normal.DotProduct(plane.Origin - start) / along;
                if (parameter < 0 || parameter > 1)
                {
                    continue;
                }
                XYZ point = start + (end - start) * parameter;
                XYZ offset = point - NearestPoint(intersectionLine, point);
                if (offset.GetLength() > _rule.IntersectionMaxDistance)
                {
                    continue;
                }
                if (offset.GetLength() < Tolerance ||
                    intersectionSearchDirections.Any(direction => offset.Normalize().DotProduct(direction.Normalize()) > 1 - Tolerance))
                {
                    yield return Tuple.Create(around.Item1, around.Item2, line, point, intersectionLine.MoveTo(point));
                }
            }
        }
    }

    private static XYZ NearestPoint(Line line, XYZ point)
    {
        XYZ start = line.GetEndPoint(0);
        XYZ vector = line.GetEndPoint(1) - start;
        double parameter = Math.Max(0, Math.Min(1, (point - start).DotProduct(vector) / vector.DotProduct(vector)));
        return start + vector * parameter;
    }
}
