/*
 * Checks model logic that needs no host or store. It covers parsing pan, tilt and zoom out of
 * alarm text and showing them as degrees, and the nearest-point lookup in camera calibration
 * tables. It also covers media lists built from URL strings, district boundaries turned into
 * geometry, FTP address parsing and sorting fire hotspots by time. Each test builds its inputs
 * inline and asserts exact values, so the expected numbers double as worked examples of each rule.
 */
using System;
using System.Collections.Generic;
using Xunit;
using ZalteVex.Model.AMap;
using ZalteVex.Model.BaseInfo;
using ZalteVex.Model.DSS.Xmpp;
using ZalteVex.Model.VideoSurveillance;

namespace ZalteVex.Model.Tests
{
    /// <summary>
    /// Jobs 13-16, 18 and 20: the model's own rules, needing nothing but the build.
    /// </summary>
    public class ModelTests
    {
        [Fact]
        public void ComputePTZ_ReadsPanTiltZoomAndDisplaysDegrees()
        {
            // The numbers after the marker are split on commas as pan, tilt and zoom: here 1234,
            // 56 and 3.
            var ptz = new FireAlarmInfo { AlarmData = "相机A 云台回传信息: 1234,56,3" }.ComputePTZ();
            Assert.Equal(new[] { 1234, 56, 3 }, new[] { ptz.PTZPan, ptz.PTZTilt, ptz.PTZZoom });
            var display = new PTZInfoDisplay(ptz);
            // Display divides pan and tilt by ten: 1234 becomes 123.4 degrees and 56 becomes 5.6,
            // while zoom passes through unchanged.
            Assert.Equal(123.4, display.P, 6);
            Assert.Equal(5.6, display.T, 6);
            Assert.Equal(3, display.Z);
            // Tilt past 180 degrees shows as negative: 3550 is 355.0, shown as 355.0 - 360 = -5.0.
            Assert.Equal(-5.0, new PTZInfoDisplay(new PTZInfo { PTZTilt = 3550 }).T, 6);
        }

        /// <summary>
        /// Malformed text keeps what parsed and defaults the rest. A bad tilt leaves pan 1234, tilt
        /// 0, zoom 12. Four values, no marker or nothing after it give 0, 0, 12, and only empty
        /// text gives all zeros.
        /// </summary>
        [Theory]
        [InlineData("相机A 云台回传信息: 1234,x", 1234, 0, 12)]
        [InlineData("相机A 云台回传信息: 1,2,3,4", 0, 0, 12)]
        [InlineData("no marker here", 0, 0, 12)]
        [InlineData("相机A 云台回传信息:", 0, 0, 12)]
        [InlineData("", 0, 0, 0)]
        public void ComputePTZ_FallsBackOnMalformedText(string data, int pan, int tilt, int zoom)
        {
            var ptz = new FireAlarmInfo { AlarmData = data }.ComputePTZ();
            Assert.Equal(new[] { pan, tilt, zoom }, new[] { ptz.PTZPan, ptz.PTZTilt, ptz.PTZZoom });
        }

        [Fact]
        public void Calibration_NearestPointAndJsonRoundTrip()
        {
            // The table makes a round trip through JSON first, so the lookups run on parsed data.
            var json = MonitorAdjustInfoHelper.GetJson(new List<MonitorAdjustItem>
            {
                new MonitorAdjustItem { HAngle = 100, VAngle = 0, Lng = 1 },
                new MonitorAdjustItem { HAngle = 100, VAngle = 10, Lng = 2 },
                new MonitorAdjustItem { HAngle = 200, VAngle = 5, Lng = 3 },
            });
            var data = MonitorAdjustInfoHelper.GetObject(json);
            Assert.Equal(3, data.Count);
            // Query (120, 8): the item at (100, 10) is nearer than (100, 0) or (200, 5), so Lng 2.
            Assert.Equal(2, MonitorAdjustInfoHelper.GetNearestItem(data, 120, 8).Lng);
            // Query (190, 0) lands on (200, 5), the only item close in horizontal angle.
            Assert.Equal(3, MonitorAdjustInfoHelper.GetNearestItem(data, 190, 0).Lng);
            // Unparsable JSON yields an empty list rather than an exception, and an empty table
            // yields null.
            Assert.Empty(MonitorAdjustInfoHelper.GetObject("not json"));
            Assert.Null(MonitorAdjustInfoHelper.GetNearestItem(new List<MonitorAdjustItem>(), 1, 1));
        }

        [Fact]
        public void Calibration_WrapsAroundNorth()
        {
            var data = new List<MonitorAdjustItem>
            {
                new MonitorAdjustItem { HAngle = 10, Lng = 1 },
                new MonitorAdjustItem { HAngle = 340, Lng = 2 },
            };
            // Horizontal angle wraps at 360: from 358, item 10 is 12 degrees away and 340 is 18,
            // so Lng 1.
            Assert.Equal(1, MonitorAdjustInfoHelper.GetNearestItem(data, 358, 0).Lng);
            // From 345, item 340 is 5 degrees away against 25 to item 10, so Lng 2.
            Assert.Equal(2, MonitorAdjustInfoHelper.GetNearestItem(data, 345, 0).Lng);
        }

        [Fact]
        public void MediaList_FromUrlString()
        {
            // Entries are split on ';;', ids are the list indexes as strings, and each thumbnail
            // URL puts 'thumb_' before the file name.
            var list = MediaFileInfoHelper.GetList("http://h/a/p1.JPG;;http://h/a/clip.mp4");
            Assert.Equal(2, list.Count);
            Assert.Equal("0", list[0].id);
            Assert.Equal("http://h/a/thumb_p1.JPG", list[0].fileThumbUrl);
            Assert.Equal(1, list[0].fileType);
            // Video thumbnails swap the extension to .jpg, while the image keeps its own .JPG.
            Assert.Equal("http://h/a/thumb_clip.jpg", list[1].fileThumbUrl);
            Assert.Equal(2, list[1].fileType);
            // Types go by extension: 1 image, 2 video, 3 audio, -1 anything else; null input gives
            // an empty list.
            Assert.Equal(2, MediaFileInfoHelper.GetMediaType("x.mkv"));
            Assert.Equal(3, MediaFileInfoHelper.GetMediaType("x.wav"));
            Assert.Equal(-1, MediaFileInfoHelper.GetMediaType("x.txt"));
            Assert.Empty(MediaFileInfoHelper.GetList(null));
        }

        private static AMapDistrict District(string level)
        {
            // One district whose polyline has two rings split by '|', points split by ';', each
            // point written as longitude,latitude; the level argument decides whether a boundary
            // is built.
            return new AMapDistrict
            {
                infocode = "10000",
                districts = new List<DistrictsItem>
                {
                    new DistrictsItem { name = "D", level = level, center = "116.4,39.9",
                        polyline = "116.1,39.1;116.2,39.2|116.3,39.3;116.4,39.4;116.5,39.5" }
                }
            };
        }

        [Fact]
        public void District_BoundaryAndCentre()
        {
            var polygon = new AMapDistrictPolygon();
            polygon.Convert(District("district"));
            // Two rings; the second holds three points, with longitude in column 0 and latitude in
            // column 1.
            Assert.Equal(2, polygon.Geometry.Coordinates.Count);
            Assert.Equal(3, polygon.Geometry.Coordinates[1].GetLength(0));
            Assert.Equal(116.3, polygon.Geometry.Coordinates[1][0, 0]);
            Assert.Equal(39.3, polygon.Geometry.Coordinates[1][0, 1]);
            // The centre text is longitude first: 116.4,39.9 gives Lon 116.4 and Lat 39.9.
            Assert.Equal(39.9, polygon.Center.Lat);
            Assert.Equal(116.4, polygon.Center.Lon);

            var line = new AMapDistrictPolyline();
            // The handler shifts every point by one, so the first point 116.1,39.1 comes out as
            // 117.1,40.1.
            line.SetConvertHandler((lat, lon) => new Geomtry.GeoJSON.Point(lat + 1, lon + 1));
            line.Convert(District("district"));
            Assert.Equal(117.1, line.Geometry.Coordinates[0][0, 0], 6);
            Assert.Equal(40.1, line.Geometry.Coordinates[0][0, 1], 6);
        }

        [Fact]
        public void District_OtherLevelKeepsAnEmptyBoundary()
        {
            var polygon = new AMapDistrictPolygon();
            polygon.Convert(District("city"));
            // At city level no coordinates are built, but the level is still copied into
            // Properties.
            Assert.Null(polygon.Geometry.Coordinates);
            Assert.Equal("city", polygon.Properties["level"]);
        }

        [Fact]
        public void FtpIp_StripsSchemeAndPort()
        {
            // Scheme, port and path are cut off; an address without a port yields an empty string,
            // not the host.
            Assert.Equal("10.1.2.3", new FtpConfigItem { addr = "ftp://10.1.2.3:21/path" }.GetFtpIp());
            Assert.Equal("", new FtpConfigItem { addr = "ftp://host" }.GetFtpIp());
        }

        [Fact]
        public void FireHotspots_SortByCreateTime()
        {
            var list = new List<FireHotInfo>
            {
                new FireHotInfo { createTime = "2020-01-03 08:00" },
                new FireHotInfo { createTime = "2020-01-01 08:00" },
                new FireHotInfo { createTime = "2020-01-02 08:00" },
            };
            // Sort compares the parsed createTime values, putting the oldest first.
            list.Sort();
            Assert.Equal(new[] { "2020-01-01 08:00", "2020-01-02 08:00", "2020-01-03 08:00" },
                list.ConvertAll(i => i.createTime).ToArray());
            list[0].createTime = "not a time";
            // An unparsable time makes the comparison throw, and List.Sort wraps that in
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => list.Sort());
        }
    }
}
