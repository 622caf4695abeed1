/*
 * Implements a cut precollector that ignores the parsed element and faces and returns the list
 * held in Cuts, which starts empty.
 */
using DalneTro.GeometryAnalyzer.Models;

using System.Collections.Generic;

namespace DalneTro.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    public class CutsPrecollectorEmpty : ICutsPrecollector
    {
        public List<CutInfo> CollectPossibleCuts(
          BeamParsers.Interfaces.IParsedElement parsedElement,
          List<FaceInfo> allFacesCur)
        {
            // The caller gets the same list instance, so adding to the result also changes Cuts.
            return this.Cuts;
        }

        public List<CutInfo> Cuts { get; set; } = new List<CutInfo>();
    }
}
