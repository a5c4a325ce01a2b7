/*
 * Holds one fire-risk factor monitoring point: name, place, township, stake number, contact and
 * keeper, position and elevation, slope, aspect and slope position, audit fields, and a
 * description of the surrounding stand with species, canopy, trunk diameter, age and height, plus
 * a status. Each property only reads or writes its private field; no value is validated, converted
 * or derived from another. Numeric values start at 0 and text values at null on a new instance.
 */
namespace ZalteVex.Model.BaseInfo
{
    /// <summary>
    /// 火险因子监测点（FireHazardFactorMonitoring）
    /// </summary>
    public class FireHazardFactorMonitoring
    {
        /// <summary>
        /// Public field, not a property, so code that lists only properties through reflection
        /// skips it; this class never assigns it.
        /// </summary>
        public string media_url;
        /// <summary>
        /// id
        /// </summary>
        private int _id;

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 监测点点名称
        /// </summary>
        private string _name;

        /// <summary>
        /// Point name and stake number are independent; nothing here makes either unique.
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 地点
        /// </summary>
        private string _address;

        public string address
        {
            get { return _address; }
            set { _address = value; }
        }

        /// <summary>
        /// 乡镇
        /// </summary>
        private string _pac;

        public string pac
        {
            get { return _pac; }
            set { _pac = value; }
        }

        /// <summary>
        /// 监测桩编号
        /// </summary>
        private string _number;

        /// <summary>
        /// Stake number is a string, so leading zeros are kept and values compare as text.
        /// </summary>
        public string number
        {
            get { return _number; }
            set { _number = value; }
        }

        /// <summary>
        /// 联系方式
        /// </summary>
        private string _phone;

        /// <summary>
        /// Contact and keeper are plain strings kept separately, with no format check on the
        /// contact.
        /// </summary>
        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        /// <summary>
        /// 负责人
        /// </summary>
        private string _manager;

        public string manager
        {
            get { return _manager; }
            set { _manager = value; }
        }

        /// <summary>
        /// 经度
        /// </summary>
        private double _Longitude;

        /// <summary>
        /// Capitalised like FireForestbelt rather than like FireDocumentInfo; both coordinates
        /// default to 0, so an unset point reads as 0, 0.
        /// </summary>
        public double Longitude
        {
            get { return _Longitude; }
            set { _Longitude = value; }
        }

        /// <summary>
        /// 纬度
        /// </summary>
        private double _Latitude;

        public double Latitude
        {
            get { return _Latitude; }
            set { _Latitude = value; }
        }

        /// <summary>
        /// 海拔
        /// </summary>
        private double _elevation;

        /// <summary>
        /// Elevation and slope are doubles with no unit or range check in this class.
        /// </summary>
        public double elevation
        {
            get { return _elevation; }
            set { _elevation = value; }
        }

        /// <summary>
        /// 坡度
        /// </summary>
        private double _slope;

        public double slope
        {
            get { return _slope; }
            set { _slope = value; }
        }

        /// <summary>
        /// 坡向
        /// </summary>
        private string _aspect;

        /// <summary>
        /// Aspect is text while slope is numeric, so the two are stored in different forms and
        /// cannot be combined without parsing aspect.
        /// </summary>
        public string aspect
        {
            get { return _aspect; }
            set { _aspect = value; }
        }

        /// <summary>
        /// 坡位
        /// </summary>
        private string _slope_position;

        /// <summary>
        /// Slope position is free text with no fixed list of values here.
        /// </summary>
        public string slope_position
        {
            get { return _slope_position; }
            set { _slope_position = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        private string _create_time;

        /// <summary>
        /// Audit fields sit among the stand fields but are separate strings that nothing here sets
        /// automatically.
        /// </summary>
        public string create_time
        {
            get { return _create_time; }
            set { _create_time = value; }
        }

        /// <summary>
        /// 创建者
        /// </summary>
        private string _create_person;

        public string create_person
        {
            get { return _create_person; }
            set { _create_person = value; }
        }

        /// <summary>
        /// 修改时间
        /// </summary>
        private string _modify_time;

        public string modify_time
        {
            get { return _modify_time; }
            set { _modify_time = value; }
        }
        /// <summary>
        /// 修改者
        /// </summary>
        private string _modify_person;

        public string modify_person
        {
            get { return _modify_person; }
            set { _modify_person = value; }
        }

        /// <summary>
        /// 林种
        /// </summary>
        private string _forest_species;

        /// <summary>
        /// Forest kind, dominant species, stand type, species mix and undergrowth are all free-text
        /// strings with no allowed lists in this class.
        /// </summary>
        public string forest_species
        {
            get { return _forest_species; }
            set { _forest_species = value; }
        }

        /// <summary>
        /// 优势树种
        /// </summary>
        private string _dominant_species;

        public string dominant_species
        {
            get { return _dominant_species; }
            set { _dominant_species = value; }
        }

        /// <summary>
        /// 林分类型
        /// </summary>
        private string _stand_types;

        public string stand_types
        {
            get { return _stand_types; }
            set { _stand_types = value; }
        }

        /// <summary>
        /// 树种组成
        /// </summary>
        private string _species_composition;

        public string species_composition
        {
            get { return _species_composition; }
            set { _species_composition = value; }
        }

        /// <summary>
        /// 林下植被组成
        /// </summary>
        private string _undergrowth_composition;

        public string undergrowth_composition
        {
            get { return _undergrowth_composition; }
            set { _undergrowth_composition = value; }
        }

        /// <summary>
        /// 郁闭度
        /// </summary>
        private double _canopy;

        /// <summary>
        /// Canopy is a double with no range limit, so nothing stops values outside whatever scale
        /// the caller uses.
        /// </summary>
        public double canopy
        {
            get { return _canopy; }
            set { _canopy = value; }
        }

        /// <summary>
        /// 平均胸径
        /// </summary>
        private double _average_breast_diameter;

        /// <summary>
        /// Average diameter, tree age and average height are doubles; tree age being a double
        /// allows fractional ages.
        /// </summary>
        public double average_breast_diameter
        {
            get { return _average_breast_diameter; }
            set { _average_breast_diameter = value; }
        }

        /// <summary>
        /// 树龄
        /// </summary>
        private double _tree_age;

        public double tree_age
        {
            get { return _tree_age; }
            set { _tree_age = value; }
        }

        /// <summary>
        /// 平均树高
        /// </summary>
        private double _average_tree_height;

        public double average_tree_height
        {
            get { return _average_tree_height; }
            set { _average_tree_height = value; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        private string _status;

        /// <summary>
        /// Status is free text and is not tied to any of the monitoring or stand values.
        /// </summary>
        public string status
        {
            get { return _status; }
            set { _status = value; }
        }
    }
}
