/*
 * Holds one firebreak record: name, township, keeper and phone, position, ownership, builder and
 * year, type, start and end places, dimensions, planting spacing, tree species, total area, status
 * and audit fields. Each property is a plain get/set over a private field, with the descriptive
 * summaries placed on those fields rather than on the properties. No value is checked or derived;
 * numbers default to 0 and strings to null on a new instance.
 */
namespace ZalteVex.Model.BaseInfo
{
    /// <summary>
    /// 防火阻隔带（FireForestbelt）
    /// </summary>
    public class FireForestbelt
    {
        /// <summary>
        /// Public field rather than a property, so reflection over properties alone will not
        /// include it; nothing in this class sets it.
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
        /// 阻隔带名称
        /// </summary>
        private string _name;

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 所在乡镇
        /// </summary>
        private string _pac;

        public string pac
        {
            get { return _pac; }
            set { _pac = value; }
        }

        /// <summary>
        /// 管护负责人
        /// </summary>
        private string _manager;

        public string manager
        {
            get { return _manager; }
            set { _manager = value; }
        }

        /// <summary>
        /// 管护负责人电话
        /// </summary>
        private string _phone;

        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        /// <summary>
        /// 经度
        /// </summary>
        private double _Longitude;

        /// <summary>
        /// Longitude and Latitude start with a capital letter here, unlike the lowercase names in
        /// FireDocumentInfo and FireHotInfo, so case-sensitive lookups such as Type.GetProperty by
        /// name must use this spelling; both default to 0.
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
        /// 林地权属及经营方式
        /// </summary>
        private string _ownership;

        public string ownership
        {
            get { return _ownership; }
            set { _ownership = value; }
        }

        /// <summary>
        /// 建设单位
        /// </summary>
        private string _build_unit;

        public string build_unit
        {
            get { return _build_unit; }
            set { _build_unit = value; }
        }

        /// <summary>
        /// 建设年份
        /// </summary>
        private string _build_year;

        /// <summary>
        /// Build year is a string, so no numeric or range check applies and values sort as text,
        /// not as numbers.
        /// </summary>
        public string build_year
        {
            get { return _build_year; }
            set { _build_year = value; }
        }

        /// <summary>
        /// 阻隔带类型
        /// </summary>
        private string _type;

        /// <summary>
        /// Type is free text; no set of allowed firebreak kinds is defined here.
        /// </summary>
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// 起点地理位置
        /// </summary>
        private string _start_addr;

        public string start_addr
        {
            get { return _start_addr; }
            set { _start_addr = value; }
        }

        /// <summary>
        /// 终点地理位置
        /// </summary>
        private string _stop_addr;

        public string stop_addr
        {
            get { return _stop_addr; }
            set { _stop_addr = value; }
        }

        /// <summary>
        /// 建设地
        /// </summary>
        private string _build_addr;

        public string build_addr
        {
            get { return _build_addr; }
            set { _build_addr = value; }
        }

        /// <summary>
        /// 宽度
        /// </summary>
        private double _wide;

        /// <summary>
        /// Width and length are doubles with no unit in the type and no check that they are
        /// positive.
        /// </summary>
        public double wide
        {
            get { return _wide; }
            set { _wide = value; }
        }

        /// <summary>
        /// 长度
        /// </summary>
        private double _length;

        public double length
        {
            get { return _length; }
            set { _length = value; }
        }

        /// <summary>
        /// 株行距
        /// </summary>
        private string _row_spacing;

        /// <summary>
        /// Row spacing is kept as text, so a spacing given as two numbers stays one unparsed
        /// string.
        /// </summary>
        public string row_spacing
        {
            get { return _row_spacing; }
            set { _row_spacing = value; }
        }

        /// <summary>
        /// 树种
        /// </summary>
        private string _tree_type;

        public string tree_type
        {
            get { return _tree_type; }
            set { _tree_type = value; }
        }

        /// <summary>
        /// 总面积
        /// </summary>
        private double _area;

        /// <summary>
        /// Area is not computed from wide and length; with wide 10 and length 500 it still holds
        /// whatever was last assigned, not 5000, so callers must set it themselves.
        /// </summary>
        public double area
        {
            get { return _area; }
            set { _area = value; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        private string _status;

        /// <summary>
        /// Status is free text with no fixed set of values in this class.
        /// </summary>
        public string status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        private string _create_time;

        /// <summary>
        /// Audit times and names are plain strings that nothing here fills automatically.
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

    }
}
