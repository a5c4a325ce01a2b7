/*
 * Builds a multi-line feature from a district-query reply, using the same parsing as the polygon
 * version. Convert checks that exactly one district came back, turns each boundary piece into its
 * own line of converted coordinate pairs, and copies the district's descriptive fields into
 * Properties. The conversion delegate can be swapped with SetConvertHandler before Convert runs.
 * Center parses the stored center text, so it depends on an earlier successful Convert.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using ZalteVex.Geomtry.GeoJSON;

#endregion

namespace ZalteVex.Model.AMap
{
    /// <summary>
    /// 高德行政区划线信息
    /// </summary>
    public class AMapDistrictPolyline : Feature<MultiPolyline, Dictionary<string, string>>
    {
        /// <summary>
        /// 坐标转化处理方法
        /// </summary>
        private CoordinateConvertHandler _CoordinateConvertHandler = new CoordinateConvertHandler(DefaultCoordinateConvertHandler.ConvertHandler);


        /// <summary>
        /// 构造函数
        /// </summary>
        public AMapDistrictPolyline()
        {
        }


        /// <summary>
        /// 设置坐标转化方法
        /// </summary>
        /// <param name="handler">坐标转化方法</param>
        public void SetConvertHandler(CoordinateConvertHandler handler)
        {
            // Only later Convert calls use the new delegate; lines already parsed keep their old
            // coordinates.
            _CoordinateConvertHandler = handler;
        }


        /// <summary>
        /// 数据转化
        /// </summary>
        /// <param name="data">高德行政区划信息</param>
        public void Convert(AMapDistrict data)
        {
            // Starts from an empty MultiPolyline, so any reply rejected below yields no lines, and
            // Properties from an earlier call stays unchanged.
            this.Geometry = new MultiPolyline();

            // Requires exactly one district and infocode "10000"; otherwise nothing is parsed. A
            // null districts list throws before this test can fail.
            if (data.districts.Count == 1 && data.infocode == "10000")
            {
                DistrictsItem districts = data.districts[0];

                // Lines are built only for level "district"; other levels skip parsing but still
                // reach the Properties block.
                if (districts.level == "district")
                {
                    // Each non-empty '|' piece becomes one line, so a boundary "a;b;c|d;e" gives a
                    // line of three points and a line of two.
                    string[] polygons = districts.polyline.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

                    this.Geometry.Coordinates = new List<double[,]>(polygons.Length);

                    int i = 0;

                    foreach (string polygon in polygons)
                    {
                        // Points are ';'-separated, and the array is sized to the point count, one
                        // row per point.
                        string[] points = polygon.Split(new string[] { ";", "|" }, StringSplitOptions.RemoveEmptyEntries);

                        (this.Geometry as MultiPolyline).Coordinates.Add(new double[points.Length, 2]);

                        int j = 0;

                        foreach (string point in points)
                        {
                            string[] coordinates = point.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                            // Parses the first number as x and the second as y, and hands them to
                            // the delegate swapped as (y, x); bad text throws with the lines only
                            // partly filled.
                            double x = double.Parse(coordinates[0]);
                            double y = double.Parse(coordinates[1]);

                            Geomtry.GeoJSON.Point gcj02 = _CoordinateConvertHandler(y, x);

                            // Stores the converted longitude in column 0 and the latitude in
                            // column 1.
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
        /// 行政区划的中心点
        /// </summary>
        public Geomtry.GeoJSON.Point Center
        {
            get
            {
                string center = this.Properties["center"];
                string[] C = center.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                // Splits the stored "first,second" text and passes the second number first to
                // Point; this throws if Convert never stored a "center" entry.
                return new Geomtry.GeoJSON.Point(System.Convert.ToDouble(C[1]), System.Convert.ToDouble(C[0]));
            }
        }
    }

}
