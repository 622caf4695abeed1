using DalneTro.GeometryAnalyzer.Models;

using System.Collections.Generic;

namespace DalneTro.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    /// <summary>
    /// Collects the cuts that an element's faces may hold.
    /// </summary>
    public interface ICutsPrecollector
    {
        List<CutInfo> CollectPossibleCuts(BeamParsers.Interfaces.IParsedElement parsedElement, List<FaceInfo> allFacesCur);
    }
}
