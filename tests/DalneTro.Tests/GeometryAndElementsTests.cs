using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DalneTro.BimCore.Services.ElementProviders;
using DalneTro.ElementExtentions.StorageClasses;
using DalneTro.Geometry;
using DalneTro.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using DalneTro.GeometryAnalyzer.Models;
using DalneTro.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality;
using DalneTro.Revit.FramingDimensioning.BusinessLogic.Enums;
using DalneTro.Revit.FramingDimensioning.BusinessLogic.Measure;
using Xunit;

namespace DalneTro.Tests
{
    public class GeometryAndElementsTests
    {
        private static Line Line(double x1, double y1, double x2, double y2) =>
            Autodesk.Revit.DB.Line.CreateBound(new XYZ(x1, y1, 0), new XYZ(x2, y2, 0));

        [Fact]
        public void ElementsProviderOfTypePicksOneClass()
        {
            var doc = new Document();
            new Element(doc);
            var symbol = new FamilySymbol(doc);

            List<Element> found = new ElementsProviderOfType(typeof(FamilySymbol)).Provide(doc);

            Assert.Equal(new Element[] { symbol }, found);
        }

        [Fact]
        public void DeleteRemovesOnlyTheFirstItemWithTheUniqueId()
        {
            var doc = new Document();
            var data = new InsertedElementData();
            var first = data.AddItem(new Element(doc), new Element(doc, "id-1"));
            var second = data.AddItem(new Element(doc), new Element(doc, "id-1"));

            data.Delete(new Element(doc, "id-1"));

            Assert.Equal(new[] { second }, data.Items);
            Assert.DoesNotContain(first, data.Items);
        }

        [Fact]
        public void LinesGroupByParallelDirection()
        {
            var lines = new[] { Line(0, 0, 1, 0), Line(5, 5, 8, 5), Line(3, 1, -2, 1), Line(0, 0, 0, 2) };
            var comparer = new ParallelLinesDirectionEqualityComparer();

            var groups = lines.GroupBy(l => l, comparer).Select(g => g.Count()).ToList();

            Assert.Equal(new[] { 3, 1 }, groups);
            Assert.Equal(2, new HashSet<Line>(lines, comparer).Count);
        }

        [Fact]
        public void MeasurementMovesItsLineAndKnowsSlope()
        {
            var measurement = new MeasurementBase { MeasureLine = Line(0, 0, 2, 1) };

            measurement.MoveTo(new XYZ(10, 10, 3));

            Assert.True(measurement.MeasureLine.GetEndPoint(0).IsAlmostEqualTo(new XYZ(10, 10, 3)));
            Assert.True(measurement.MeasureLine.GetEndPoint(1).IsAlmostEqualTo(new XYZ(12, 11, 3)));
            Assert.False(measurement.IsSlopedStrFraming());
            measurement.MeasurementCategoryType = MeasurementCategory.Sloped;
            Assert.True(measurement.IsSlopedStrFraming());
        }

        [Fact]
        public void LineComparerMatchesSameEndPointsInOrder()
        {
            var comparer = new LineComparer();
            Line line = Line(0, 0, 1, 2);

            Assert.True(comparer.Equals(line, Line(0, 0, 1, 2)));
            Assert.Equal(comparer.GetHashCode(line), comparer.GetHashCode(Line(0, 0, 1, 2)));
            Assert.False(comparer.Equals(line, Line(1, 2, 0, 0)));
            Assert.False(comparer.Equals(line, Line(0, 0, 1, 3)));
        }

        [Fact]
        public void CutsPrecollectorEmptyHandsBackItsCuts()
        {
            var collector = new CutsPrecollectorEmpty();
            collector.Cuts.Add(new CutInfo());

            Assert.Same(collector.Cuts, collector.CollectPossibleCuts(null, new List<FaceInfo>()));
        }
    }
}
