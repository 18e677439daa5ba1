// Stand-in for the SharpMap.Geometries classes that the CAD entities use for selection tests
// (SharpMap is not served by any registry). Only the members the program calls are here; the
// geometry work is handed on to NetTopologySuite.
using System.Collections.Generic;
using NtsGeometry = NetTopologySuite.Geometries.Geometry;

namespace SharpMap.Geometries
{
    public class Geometry
    {
        internal NtsGeometry nts;

        internal Geometry(NtsGeometry geometry)
        {
            nts = geometry;
        }

        internal static Geometry wrap(NtsGeometry geometry)
        {
            if (geometry is NetTopologySuite.Geometries.Point)
                return new Point(geometry);
            if (geometry is NetTopologySuite.Geometries.Polygon)
                return new Polygon(geometry);
            if (geometry is NetTopologySuite.Geometries.LineString)
                return new LineString(geometry);
            return new Geometry(geometry);
        }

        public static Geometry GeomFromText(string wkt)
        {
            return wrap(new NetTopologySuite.IO.WKTReader().Read(wkt));
        }

        public Geometry Intersection(Geometry other)
        {
            return wrap(nts.Intersection(other.nts));
        }

        public bool IsEmpty()
        {
            return nts.IsEmpty;
        }
    }

    public class Point : Geometry
    {
        internal Point(NtsGeometry geometry) : base(geometry) { }

        public double X { get { return nts.Coordinate.X; } }
        public double Y { get { return nts.Coordinate.Y; } }
    }

    public class LineString : Geometry
    {
        internal LineString(NtsGeometry geometry) : base(geometry) { }

        public List<Point> Vertices
        {
            get
            {
                List<Point> vertices = new List<Point>();
                foreach (NetTopologySuite.Geometries.Coordinate c in nts.Coordinates)
                    vertices.Add(new Point(nts.Factory.CreatePoint(c)));
                return vertices;
            }
        }
    }

    public class Polygon : Geometry
    {
        internal Polygon(NtsGeometry geometry) : base(geometry) { }

        public LineString ExteriorRing
        {
            get { return new LineString(((NetTopologySuite.Geometries.Polygon)nts).ExteriorRing); }
        }
    }
}
