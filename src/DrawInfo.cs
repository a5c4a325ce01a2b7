/*
 * Carries one drawing record as plain properties: identifying and descriptive strings, one
 * geometry or a list of them, a map scale and centre point, a text element and an integer draw
 * type. Nothing here checks or links the values, and every field starts at its default, null for
 * references and 0 for numbers.
 */
using System.Collections.Generic;

namespace ZalteVex.Model
{
    public class DrawInfo
    {
        string _uid;
        string _account;
        string _desc;
        /// <summary>
        /// time is kept as a string, so no date format is enforced on it.
        /// </summary>
        string _time;

        GeometryInfo _geometry;
        /// <summary>
        /// Kept apart from the single geometry, and nothing ties the two, so either or both may be
        /// set.
        /// </summary>
        System.Collections.Generic.IList<GeometryInfo> _geometryList;
        double _mapScale;
        PointInfo _center;
        TextElementInfo _textElement;
         

        int _drawType;

        public string uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        public string account
        {
            get { return _account; }
            set { _account = value; }
        }
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }

        public GeometryInfo geometry
        {
            get { return _geometry; }
            set { _geometry = value; }
        }

        public System.Collections.Generic.IList<GeometryInfo> geometryList
        {
            get { return _geometryList; }
            set { _geometryList = value; }
        }

        public double mapScale
        {
            get { return _mapScale; }
            set { _mapScale = value; }
        }

        public PointInfo center
        {
            get { return _center; }
            set { _center = value; }
        }

        public TextElementInfo textElement
        {
            get { return _textElement; }
            set { _textElement = value; }
        }

        public int drawType
        {
            get { return _drawType; }
            set { _drawType = value; }
        }
    }
     
}
