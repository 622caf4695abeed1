using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DalneTro.Revit.InsertExtensions.Base;
using DalneTro.Revit.InsertExtensions.FramingExtensions4D.Forms.SmartDetails.VM.Rules;
using DalneTro.Revit.InsertExtensions.Model;
using DalneTro.Revit.InsertExtensions.Searching.ElementSearchers;
using Xunit;

namespace DalneTro.Tests
{
    public class IntersectionFinderTests
    {
        private readonly Document _doc = new Document();
        private readonly ElementHost _host;

        public IntersectionFinderTests()
        {
            _host = new ElementHost(Post(0, 0));
        }

        private Element Post(double x, double y)
        {
            return new Element(_doc)
            {
                Location = new LocationCurve(Line.CreateBound(new XYZ(x, y, -1), new XYZ(x, y, 1)))
            };
        }

        [Fact]
        public void SearchKeepsCrossingsNearTheLineAlongTheDirections()
        {
            Element onLine = Post(2, 0);
            Element aside = Post(5, 1);
            Post(7, 5);
            Post(8, -1);
            var finder = new Finder(_host, new SDRule { IntersectionMaxDistance = 2 }, null);
            var planes = new List<Plane> { Plane.CreateByNormalAndOrigin(new XYZ(0, 0, 1), new XYZ(0, 0, 0.5)) };
            var directions = new List<XYZ> { new XYZ(0, 3, 0) };

            var found = finder.Search(Line.CreateBound(new XYZ(0, 0, 0.5), new XYZ(10, 0, 0.5)), planes, directions);

            Assert.Equal(new[] { onLine, aside }, found.Select(f => f.Item1));
            Assert.True(found[1].Item4.IsAlmostEqualTo(new XYZ(5, 1, 0.5)));
            Assert.True(found[1].Item5.GetEndPoint(1).IsAlmostEqualTo(new XYZ(15, 1, 0.5)));
            Assert.Same(found, finder.Search(Line.CreateBound(XYZ.Zero, new XYZ(0, 1, 0)), planes, directions));
        }

        [Fact]
        public void LightSearchUsesTheDocumentOrTheSearcher()
        {
            Element other = Post(1, 1);
            var searched = Tuple.Create(new Element(new Document()), Transform.CreateTranslation(new XYZ(1, 0, 0)));

            Assert.Equal(new[] { other }, new Finder(_host, new SDRule(), null).Light().Select(f => f.Item1));
            Assert.Equal(new[] { searched }, new Finder(_host, new SDRule(), new Searcher(searched)).Light());
        }

        private class Searcher : IElementSearcher
        {
            private readonly Tuple<Element, Transform> _found;

            public Searcher(Tuple<Element, Transform> found) => _found = found;

            public IEnumerable<Tuple<Element, Transform>> SearchElements(ElementHost elementHost, SDRule rule) => new[] { _found };
        }

        private class Finder : CachedIntersectionFinder
        {
            public Finder(ElementHost host, SDRule rule, IElementSearcher searcher) : base(host, rule, searcher) { }

            public List<Tuple<Element, Transform, Line, XYZ, Line>> Search(Line line, List<Plane> planes, List<XYZ> directions) =>
                (List<Tuple<Element, Transform, Line, XYZ, Line>>)GetIntesectingElements(line, planes, directions);

            public IEnumerable<Tuple<Element, Transform>> Light() => GetIntersectingElementsLight();
        }
    }
}
