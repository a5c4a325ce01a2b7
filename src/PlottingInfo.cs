/*
 * Describes one plotted item: an identifier string, a plot type, an untyped element, a list of
 * coordinates, a file path, a send flag and a URL. Each value is exposed through a plain get/set
 * property.
 */
using System;
using System.Collections.Generic;
using ZalteVex.Geomtry;

namespace ZalteVex.Model
{
    /// <summary>
    /// 标绘信息
    /// </summary>
    public class PlottingInfo
    {
        /// <summary>
        /// Leaves the strings, element and list null, IsSend false and PlottingType at its zero
        /// value.
        /// </summary>
        public PlottingInfo()
        {}
        /// <summary>
        /// Sets six of the seven fields; Url is not a parameter and stays null until assigned. The
        /// pointArray list is stored by reference, so points the caller adds to that list
        /// afterwards also appear in PointArray.
        /// </summary>
        public PlottingInfo(string guid, PlottingType plottingType,object element,List<GeoCoordinate> pointArray, string filePath, bool isSend)
        {
            this.guid = guid;
            this.plottingType = plottingType;
            this.element = element;
            this.pointArray = pointArray;
            this.filePath = filePath;
            this.isSend = isSend;
        }

        #region Public Properties
        public string Guid
        {
            get { return guid; }
            set { guid = value; }
        }

        public bool IsSend
        {
            get { return isSend; }
            set { isSend = value; }
        }

        public PlottingType PlottingType
        {
            get { return plottingType; }
            set { plottingType = value; }
        }

        public List<GeoCoordinate> PointArray
        {
            get { return pointArray; }
            set { pointArray = value; }
        }

        public object Element
        {
            get { return element; }
            set { element = value; }
        }

        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        public string Url
        {
            get { return url; }
            set { url = value; }
        }
        

        #endregion

        #region private menbers
        private string guid;
        private bool isSend;
        private PlottingType plottingType;
        private List<GeoCoordinate> pointArray;
        private object element;
        private string filePath;
        private string url;
        #endregion


    }
}
