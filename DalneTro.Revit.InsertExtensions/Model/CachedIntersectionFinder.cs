/*
 * Wraps the base intersection finder so each of its two element searches runs once per instance,
 * and later calls return the stored list.
 */
namespace DalneTro.Revit.InsertExtensions.Model;

using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Base;
using FramingExtensions4D.Forms.SmartDetails.VM.Rules;
using Searching.ElementSearchers;

public class CachedIntersectionFinder : IntersectionsFinder
{
    private List<System.Tuple<Element, Transform, Line, XYZ, Line>>? _cachedAroundElements;
    
    private List<System.Tuple<Element, Transform>>? _cachedAroundElementsLight;
    
    public CachedIntersectionFinder(ElementHost elementHost, SDRule rule, IElementSearcher? elementSearcher) 
        : base(elementHost, rule, elementSearcher) { }

    /// <summary>
    /// Only the first call's line, planes and directions reach the base search; later calls get
    /// that result whatever arguments they pass.
    /// </summary>
    protected override IEnumerable<System.Tuple<Element, Transform, Line, XYZ, Line>> GetIntesectingElements(
        Line intersectionLine, List<Plane> elementPlanes, List<XYZ> intersectionSearchDirections)
    {
        // ToList runs the query once; an empty result is still kept, since only null starts a new
        // search.
        return _cachedAroundElements ??= base.GetIntesectingElements(intersectionLine, elementPlanes, intersectionSearchDirections).ToList();
    }

    protected override IEnumerable<System.Tuple<Element, Transform>> GetIntersectingElementsLight()
    {
        return _cachedAroundElementsLight ??= base.GetIntersectingElementsLight().ToList();
    }
}
