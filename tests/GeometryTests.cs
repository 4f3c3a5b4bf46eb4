/*
 * Checks the SweepLineAlgorithm union area and overlap search and the pairwise Field helpers
 * against hand-worked answers.
 */
using System.Linq;
using SiteLayoutVisualizer.Algorithm;
using SiteLayoutVisualizer.Layouts;
using Xunit;

namespace SiteLayoutVisualizer.Tests
{
    public class GeometryTests
    {
        [Fact]
        public void UnionAreaCountsAnOverlapOnce()
        {
            // The first two squares cover 100 each and share the 5 by 5 square from 5 to 10, so
            // 175 together; the third, apart from both, adds 100, giving 275.
            var fields = new[] { new Field(0, 0, 10, 10), new Field(5, 5, 15, 15), new Field(20, 0, 30, 10) };

            Assert.Equal(275, SweepLineAlgorithm.Union_Area(fields));
        }

        [Fact]
        public void OverlappingFieldsIntersectAndDisjointOnesDoNot()
        {
            var field = new Field(0, 0, 10, 10);

            Assert.Equal("5,5,10,10", field.GetIntersectedBoundry(new Field(5, 5, 20, 20)).ToString());
            Assert.Equal(25, field.GetArea(new Field(5, 5, 20, 20)));
            Assert.False(field.IsOverlap(new Field(11, 0, 20, 10)));
            Assert.Null(field.GetIntersectedBoundry(new Field(0, 11, 10, 20)));
        }

        [Fact]
        public void OperlappedRectangleReturnsEachOverlappingPairOnce()
        {
            // The spanning field overlaps the two others, which do not overlap each other.
            var spanning = new Field(1, 0, 0, 100, 10);
            var inside = new Field(2, 10, 2, 30, 8);
            var below = new Field(3, 20, -5, 40, 1);

            var overlaps = SweepLineAlgorithm.OperlappedRectangle(new[] { inside, spanning, below });

            // Each result is the intersection of spanning with one other field, so below is
            // clipped to y 0..1; results are sorted because their order is not fixed.
            Assert.Equal(new[] { "10,2,30,8", "20,0,40,1" }, overlaps.Select(field => field?.ToString()).OrderBy(text => text));
        }
    }
}
