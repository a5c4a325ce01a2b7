/*
 * Plain property holders for GeoJSON-style shapes: a generic feature pairs any geometry type with
 * any properties type, and polygons and multi-polylines keep their coordinates as lists of
 * two-dimensional double arrays. Point stores a latitude and a longitude, and
 * CoordinateConvertHandler is the delegate type for turning a latitude and longitude into such a
 * Point.
 */
using System.Collections.Generic;

namespace ZalteVex.Geomtry.GeoJSON
{
    public class Feature<TGeometry, TProperties>
    {
        public TGeometry Geometry { get; set; }

        public TProperties Properties { get; set; }
    }

    public class Polygon
    {
        public List<double[,]> Coordinates { get; set; }
    }

    public class MultiPolyline
    {
        public List<double[,]> Coordinates { get; set; }
    }

    public class Point
    {
        /// <summary>
        /// Arguments are latitude first, then longitude, which is the same order
        /// CoordinateConvertHandler uses.
        /// </summary>
        public Point(double lat, double lon)
        {
            Lat = lat;
            Lon = lon;
        }

        public double Lat { get; set; }

        public double Lon { get; set; }
    }

    public delegate Point CoordinateConvertHandler(double lat, double lon);

    public static class DefaultCoordinateConvertHandler
    {
        /// <summary>
        /// District-search boundaries are already GCJ-02, so the point is handed back unchanged.
        /// </summary>
        public static Point ConvertHandler(double lat, double lon)
        {
            return new Point(lat, lon);
        }
    }
}
