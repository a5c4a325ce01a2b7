/*
 * Describes one geometry: a string id and symbol, an int type code, a color and its points as a
 * list of PointInfo.
 */
using System.Collections.Generic;

namespace ZalteVex.Model
{
    public class GeometryInfo
    {
        private string _id;

        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _symbol;

        public string symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }
        private int _geometryType;

        public int geometryType
        {
            get { return _geometryType; }
            set { _geometryType = value; }
        }

        private ColorInfo _color;

        public ColorInfo color
        {
            get { return _color; }
            set { _color = value; }
        }
        /// <summary>
        /// Starts null; a caller must assign a list before adding points through it.
        /// </summary>
        private List<PointInfo> _pointList;

        public List<PointInfo> pointList
        {
            get { return _pointList; }
            set { _pointList = value; }
        }
        /// <summary>
        /// A second int type code kept separately; nothing here ties it to geometryType.
        /// </summary>
        private int _geometryType2;

        public int geometryType2
        {
            get { return _geometryType2; }
            set { _geometryType2 = value; }
        }
    }
}
