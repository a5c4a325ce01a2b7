/*
 * Plain data classes for a district-query reply: a status envelope with optional suggestions and a
 * list of district items, where each item can nest its own child districts to any depth.
 */
#region Using Directives

using System.Collections.Generic;

#endregion

namespace ZalteVex.Model.AMap
{
    public class Suggestion
    {
        public List<string> keywords { get; set; }
        public List<string> cities { get; set; }
    }


    public class DistrictsItem
    {
        public string citycode { get; set; }
        public string adcode { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Raw boundary text that the converters split on '|' into rings and on ';' into points,
        /// each point being two comma-separated numbers.
        /// </summary>
        public string polyline { get; set; }
        public string center { get; set; }
        public string level { get; set; }
        public List<DistrictsItem> districts { get; set; }
    }


    public class AMapDistrict
    {
        public string status { get; set; }
        public string info { get; set; }
        public string infocode { get; set; }
        public string count { get; set; }
        public Suggestion suggestion { get; set; }
        public List<DistrictsItem> districts { get; set; }
    }

}
