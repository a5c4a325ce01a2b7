/*
 * Plain data holders whose properties only store and return backing fields, with no validation. A
 * task assignment wraps one task, a task carries a list of latitude and longitude points, and a
 * text element wraps a text symbol that nests color and font objects. Only the two text classes
 * have constructors, and they create their nested objects up front so those start non-null. Task
 * fields, including pointList and task, start null or zero.
 */
using System;
using System.Collections.Generic;

namespace ZalteVex.Model
{
    /// <summary>
    /// Pairs a task with two string values; task stays null until assigned, so readers must check
    /// it before reaching into it.
    /// </summary>
    public class TaskLssuedInfo
    {
        #region
        private string _nicId;
        private string _receiver;
        private TaskInfo _task;
        #endregion
        #region
        public string nicId
        {
            get
            {
                return _nicId;
            }
            set
            {
                _nicId = value;
            }
        }
        public string receiver
        {
            get
            {
                return _receiver;
            }
            set
            {
                _receiver = value;
            }
        }
        public TaskInfo task
        {
            get
            {
                return _task;
            }
            set
            {
                _task = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// startTime is stored as a string, so no parsing or format check happens here, and taskType is
    /// an unrestricted int.
    /// </summary>
    public class TaskInfo
    {
        #region
        private int _taskType;
        private string _taskId;
        private string _taskName;
        private string _startTime;
        private string _desc;
        private List<PointInfo> _pointList;
        #endregion
        #region
        public int taskType
        {
            get
            {
                return _taskType;
            }
            set
            {
                _taskType = value;
            }
        }
        public string taskId
        {
            get
            {
                return _taskId;
            }
            set
            {
                _taskId = value;
            }
        }
        public string taskName
        {
            get
            {
                return _taskName;
            }
            set
            {
                _taskName = value;
            }
        }
        public string startTime
        {
            get
            {
                return _startTime;
            }
            set
            {
                _startTime = value;
            }
        }
        public string desc
        {
            get
            {
                return _desc;
            }
            set
            {
                _desc = value;
            }
        }

        /// <summary>
        /// Hands back the stored list reference itself, so a caller adding points changes this
        /// task's list; it is null until set, not an empty list.
        /// </summary>
        public List<PointInfo> pointList
        {
            get
            {
                return _pointList;
            }
            set
            {
                _pointList = value;
            }
        }
        #endregion 
    }

    /// <summary>
    /// Both coordinates are unchecked doubles defaulting to 0, so an unset point reads as 0,0 and
    /// cannot be told apart from a real point there.
    /// </summary>
    public class PointInfo
    {
        #region
        private double _latitude;
        private double _longitude;
        public double latitude
        {
            get
            {
                return _latitude;
            }
            set
            {
                _latitude = value;
            }
        }
        public double longitude
        {
            get
            {
                return _longitude;
            }
            set
            {
                _longitude = value;
            }
        }
        #endregion
    }

    public class TextElementInfo
    {
        #region
        private TextSymbolInfo _textSymbol;
        private String _text;
        #endregion
        /// <summary>
        /// Fills both fields so a new element can have its symbol's properties set without a null
        /// check; the setters can still put null back.
        /// </summary>
        public TextElementInfo()
        {
            _textSymbol = new TextSymbolInfo();
            _text = "";
        }
        #region
        public TextSymbolInfo textSymbol
        {
            get
            {
                return _textSymbol;
            }
            set
            {
                _textSymbol = value;
            }
        }
        public string text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }
        #endregion
    }

    public class TextSymbolInfo
    {
        #region
        private double _angle;
        private ColorInfo _color;
        private FontSymbolInfo _fontSymbol;
        private int _horizontalAlignment;
        private int _rightToLeft;
        private double _size;
        private string _text;
        private int _verticalAlignment;
        #endregion
        /// <summary>
        /// Only angle, color and fontSymbol are set here; text stays null and the alignment,
        /// rightToLeft and size fields stay 0, unlike TextElementInfo whose text starts empty.
        /// </summary>
        public TextSymbolInfo()
        {
            _angle = 0;
            _color = new ColorInfo();
            _fontSymbol = new FontSymbolInfo();
        }
        #region
        public double angle
        {
            get
            {
                return _angle;
            }
            set
            {
                _angle = value;
            }
        }
        public ColorInfo color
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
            }
        }
        /// <summary>
        /// Assigning a new FontSymbolInfo replaces the one made in the constructor; anything still
        /// holding the old reference keeps seeing the old object.
        /// </summary>
        public FontSymbolInfo fontSymbol
        {
            get
            {
                return _fontSymbol;
            }
            set
            {
                _fontSymbol = value;
            }
        }
        public int horizontalAlignment
        {
            get
            {
                return _horizontalAlignment;
            }
            set
            {
                _horizontalAlignment = value;
            }
        }
        public int rightToLeft
        {
            get
            {
                return _rightToLeft;
            }
            set
            {
                _rightToLeft = value;
            }
        }
        public double size
        {
            get
            {
                return _size;
            }
            set
            {
                _size = value;
            }
        }
        /// <summary>
        /// Separate from TextElementInfo.text; setting one does not change the other.
        /// </summary>
        public string text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }
        public int verticalAlignment
        {
            get
            {
                return _verticalAlignment;
            }
            set
            {
                _verticalAlignment = value;
            }
        }
        #endregion
    }
}
