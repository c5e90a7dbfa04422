/*
 * Checks the result of the split. Each input polyline is cut at its pair of vertices that lie
 * farthest apart, into two pieces that both contain that pair. One piece goes to a set named
 * Lower_LineN and the other to Upper_LineN, where N is the polyline's position in the input. The
 * piece with the larger mean Z is the upper one. Run skips the dialog: it fills the package itself
 * and calls the executor directly.
 */
using System.Linq;
using Slb.Ocean.Core;
using Slb.Ocean.Geometry;
using Slb.Ocean.Petrel;
using Slb.Ocean.Petrel.DomainObject.Shapes;
using Fault_Plus_2016_V1;
using Xunit;

namespace FaultPlus.Tests
{
    public class SplitTests : HostedTest
    {
        static Point3 P(double x, double y, double z)
        {
            return new Point3(x, y, z);
        }

        /// <summary>Runs the step as the dialog's Apply does in the process context.</summary>
        static void Run(PolylineSet input)
        {
            FaultPolygonSplit.Arguments arguments = (FaultPolygonSplit.Arguments)Step.CreateArgumentPackage(DataManager.DataSourceManager);
            arguments.Pls = input;
            // The runtime context is passed as null; these tests show the executor runs without
            // one.
            Step.GetExecutor(arguments, null).ExecuteSimple();
        }

        [Fact]
        public void SixVerticesSplitAtTheFarthestPairIntoTwoPiecesThatShareIt()
        {
            // Farthest pair: v[1] and v[4], 40 apart across and 2 in Z, about 40.01; the next
            // longest are about 31.6. Mean Z of v[1]..v[4] is -1002.5, and of v[4], v[5], v[0],
            // v[1] it is -1000.5, so that second piece is the upper one.
            Point3[] v = { P(0, 10, -1000), P(-10, 0, -1002), P(0, -10, -1004), P(20, -10, -1003), P(30, 0, -1001), P(20, 10, -999) };

            Run(Input(v));

            // The step adds three collections after the input's own "Input"; lowerline and
            // upperline are at indices 2 and 3, which the next two lines rely on.
            Assert.Equal(new[] { "Input", "Faults", "lowerline", "upperline" }, PetrelProject.PrimaryProject.Collections.Select(c => c.Name));
            PolylineSet lower = PetrelProject.PrimaryProject.Collections[2].PolylineSets.Single();
            PolylineSet upper = PetrelProject.PrimaryProject.Collections[3].PolylineSets.Single();
            Assert.Equal("Lower_Line0", lower.Name);
            Assert.Equal("Upper_Line0", upper.Name);
            // The lower piece runs forward from the first index of the pair to the second, and the
            // upper piece wraps past the end back to the start, so both pieces hold v[1] and v[4].
            Assert.Equal(new[] { v[1], v[2], v[3], v[4] }, lower.GetPolylines().Single());
            Assert.Equal(new[] { v[4], v[5], v[0], v[1] }, upper.GetPolylines().Single());
            Assert.Equal("Elevation time", lower.Domain);
            Assert.Equal("Elevation time", upper.Domain);
        }

        [Fact]
        public void EachPolylineGetsItsOwnPairOfSetsAndTheLargerMeanGoesUpper()
        {
            // Equal means keep the first piece in Lower_Line0.
            Point3[] a = { P(0, 0, 0), P(10, 0, 0), P(0, 1, 0) };
            // The farthest pair is 3 and 4; that piece has the larger mean, so the pieces swap.
            Point3[] b = { P(0, 0, -2000), P(10, 0, -2010), P(20, 0, -2020), P(20, 5, -2030), P(10, 5, -1900), P(0, 5, -1950) };

            Run(Input(a, b));

            Assert.Equal(new[] { a[1], a[2] }, Find("Lower_Line0").GetPolylines().Single());
            Assert.Equal(new[] { a[2], a[0], a[1] }, Find("Upper_Line0").GetPolylines().Single());
            // Swapped: the long wrap-around piece has the smaller mean, so it becomes Lower_Line1
            // even though it is the second piece.
            Assert.Equal(new[] { b[4], b[5], b[0], b[1], b[2], b[3] }, Find("Lower_Line1").GetPolylines().Single());
            Assert.Equal(new[] { b[3], b[4] }, Find("Upper_Line1").GetPolylines().Single());
        }
    }
}
