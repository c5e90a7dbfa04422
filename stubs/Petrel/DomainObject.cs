// Stand-in for the host's Ocean API (Slb.Ocean.Petrel.DomainObject, .Shapes and Slb.Ocean.Geometry):
// a project's collections, polyline sets and their statistics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Slb.Ocean.Geometry;
using Slb.Ocean.Petrel.DomainObject.Shapes;

namespace Slb.Ocean.Petrel.DomainObject
{
    public class Project
    {
        internal readonly List<Collection> Collections = new List<Collection>();

        public Collection CreateCollection(string name)
        {
            Collection collection = new Collection(name);
            Collections.Add(collection);
            return collection;
        }
    }

    public class Collection
    {
        internal readonly List<PolylineSet> PolylineSets = new List<PolylineSet>();

        internal Collection(string name) { Name = name; }
        internal string Name { get; private set; }

        public PolylineSet CreatePolylineSet(string name)
        {
            PolylineSet polylineSet = new PolylineSet(name);
            PolylineSets.Add(polylineSet);
            return polylineSet;
        }
    }

    public class Statistics
    {
        internal Statistics(IEnumerable<KeyValuePair<string, string>> attributes) { Attributes = attributes; }
        public IEnumerable<KeyValuePair<string, string>> Attributes { get; private set; }
    }

    public static class StatisticsService
    {
        /// <summary>"Mean" is the mean Z of all the set's vertices, in the current culture.</summary>
        public static Statistics GetStatistics(object domainObject)
        {
            double mean = ((PolylineSet)domainObject).GetPolylines().SelectMany(line => line).Average(point => point.Z);
            return new Statistics(new Dictionary<string, string> { { "Mean", mean.ToString("R") } });
        }
    }
}

namespace Slb.Ocean.Petrel.DomainObject.Shapes
{
    public class PolylineSet
    {
        public static readonly PolylineSet NullObject = new PolylineSet("");

        IPolyline3[] polylines = new IPolyline3[0];

        internal PolylineSet(string name) { Name = name; }

        public string Name { get; private set; }
        public string Domain { get; set; }

        /// <summary>Keeps a copy, so the caller may reuse its array.</summary>
        public IEnumerable<IPolyline3> Polylines { set { polylines = value.ToArray(); } }

        public IEnumerable<IPolyline3> GetPolylines() { return polylines; }
    }
}

namespace Slb.Ocean.Geometry
{
    public class Point3
    {
        public Point3(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double X { get; private set; }
        public double Y { get; private set; }
        public double Z { get; private set; }

        public double Distance(Point3 other)
        {
            double dx = X - other.X, dy = Y - other.Y, dz = Z - other.Z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        public override bool Equals(object obj)
        {
            Point3 other = obj as Point3;
            return other != null && X == other.X && Y == other.Y && Z == other.Z;
        }

        public override int GetHashCode() { return X.GetHashCode() ^ Y.GetHashCode() * 31 ^ Z.GetHashCode() * 17; }
    }

    public interface IPolyline3 : IEnumerable<Point3> { }

    public class Polyline3 : IPolyline3
    {
        readonly Point3[] points;

        public Polyline3(Point3[] points) { this.points = (Point3[])points.Clone(); }

        public IEnumerator<Point3> GetEnumerator() { return ((IEnumerable<Point3>)points).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
