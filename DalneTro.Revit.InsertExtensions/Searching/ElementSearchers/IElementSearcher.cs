namespace DalneTro.Revit.InsertExtensions.Searching.ElementSearchers;

using System.Collections.Generic;
using Autodesk.Revit.DB;
using Base;
using FramingExtensions4D.Forms.SmartDetails.VM.Rules;

public interface IElementSearcher
{
    /// <summary>
    /// The elements around the host for the rule, each with the transform of its document.
    /// </summary>
    IEnumerable<System.Tuple<Element, Transform>> SearchElements(ElementHost elementHost, SDRule rule);
}
