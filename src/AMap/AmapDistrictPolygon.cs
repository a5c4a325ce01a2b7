/*
 * Builds a polygon feature from a district-query reply. Convert checks that exactly one district
 * came back, parses its boundary string into rings of coordinate pairs, passes each point through
 * a replaceable conversion delegate, and copies the district's descriptive fields into Properties.
 * Call SetConvertHandler before Convert to affect the output, since the delegate is only read
 * while parsing. Center reads the stored center text back, so it needs Properties filled by an
 * earlier Convert.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using ZalteVex.Geomtry.GeoJSON;

#endregion

namespace ZalteVex.Model.AMap
{
    /// <summary>
    /// 高德行政区划面信息
    /// </summary>
    public class AMapDistrictPolygon : Feature<Polygon, Dictionary<string, string>>
    {
        /// <summary>
        /// 坐标转化处理方法
        /// </summary>
        private CoordinateConvertHandler _CoordinateConvertHandler = new CoordinateConvertHandler(DefaultCoordinateConvertHandler.ConvertHandler);


        /// <summary>
        /// 构造函数
        /// </summary>
        public AMapDistrictPolygon()
        {
        }


        /// <summary>
        /// 设置坐标转化方法
        /// </summary>
        /// <param name="handler">坐标转化方法</param>
        public void SetConvertHandler(CoordinateConvertHandler handler)
        {
            // Only later Convert calls use the new delegate; coordinates already stored are not
            // converted again.
            _CoordinateConvertHandler = handler;
        }


        /// <summary>
        /// 数据转化
        /// </summary>
        /// <param name="data">高德行政区划信息</param>
        public void Convert(AMapDistrict data)
        {
            // Geometry is reset first, so a reply that fails the check below leaves an empty
            // polygon, while Properties keeps whatever an earlier call stored.
            this.Geometry = new Polygon();

            // Proceeds only when the list holds exactly one district and infocode equals "10000";
            // any other count or code skips parsing, and a null districts list throws.
            if (data.districts.Count == 1 && data.infocode == "10000")
            {
                DistrictsItem districts = data.districts[0];

                // Rings are parsed only for level "district"; other levels still get their
                // Properties filled below, but with no coordinates.
                if (districts.level == "district")
                {
                    // Each '|'-separated piece becomes one ring and empty pieces are dropped, so
                    // "a;b|c;d" yields two rings.
                    string[] polygons = districts.polyline.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

                    this.Geometry.Coordinates = new List<double[,]>(polygons.Length);

                    int i = 0;

                    foreach (string polygon in polygons)
                    {
                        // ';' separates the points, and the ring array gets one row per point so
                        // that row j matches point j.
                        string[] points = polygon.Split(new string[] { ";", "|" }, StringSplitOptions.RemoveEmptyEntries);

                        (this.Geometry as Polygon).Coordinates.Add(new double[points.Length, 2]);

                        int j = 0;

                        foreach (string point in points)
                        {
                            string[] coordinates = point.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                            // The first number is x and the second y. The handler receives them as
                            // (y, x), and malformed text makes double.Parse throw partway through,
                            // leaving a partly built ring list.
                            double x = double.Parse(coordinates[0]);
                            double y = double.Parse(coordinates[1]);

                            Geomtry.GeoJSON.Point gcj02 = _CoordinateConvertHandler(y, x);

                            // Column 0 takes the converted longitude and column 1 the latitude.
                            this.Geometry.Coordinates[i][j, 0] = gcj02.Lon;
                            this.Geometry.Coordinates[i][j, 1] = gcj02.Lat;
                            j++;
                        }
                        i++;
                    }
                }

                this.Properties = new Dictionary<string, string>();
                this.Properties["name"] = districts.name;
                this.Properties["citycode"] = districts.citycode;
                this.Properties["adcode"] = districts.adcode;
                this.Properties["level"] = districts.level;
                this.Properties["center"] = districts.center;
            }
        }


        /// <summary>
        /// 行政区划面的中心点
        /// </summary>
        public Geomtry.GeoJSON.Point Center
        {
            get
            {
                string center = this.Properties["center"];
                string[] C = center.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                // The center text has the form "first,second", and the Point is built with the
                // second number first, the same swapped order used for boundary points; a missing
                // "center" key throws.
                return new Geomtry.GeoJSON.Point(System.Convert.ToDouble(C[1]), System.Convert.ToDouble(C[0]));
            }
        }
    }

}
