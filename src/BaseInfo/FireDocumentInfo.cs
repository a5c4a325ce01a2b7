/*
 * Holds one fire case record as a flat set of read/write values: identifiers, location, times,
 * burned and damaged areas, losses, casualties, people sent, aircraft, vehicles and tools, costs,
 * the person held responsible and penalties, weather, and audit fields. Every property is a plain
 * get/set over its own private field, with no validation, conversion or cross-field calculation,
 * so the object carries only what a caller puts in. Times are kept as strings and counts as ints,
 * while areas, losses, costs and weather readings are doubles. A new instance has every number at
 * zero and every string null, so an unset value cannot be told apart from a real zero.
 */
namespace ZalteVex.Model.BaseInfo
{
    public class FireDocumentInfo
    {
        /// <summary>
        /// Backing field for id; it starts at 0 on a new instance, so 0 is what any record reads as
        /// when its id was never assigned.
        /// </summary>
        private int _id;
        /// <summary>
        /// Public field rather than a property, so code that lists members through
        /// Type.GetProperties will not see it; nothing in this class assigns it.
        /// </summary>
        public string media_url;
        /// <summary>
        /// 编号
        /// </summary>
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Document number kept as free text; no format, uniqueness or link to id is enforced here.
        /// </summary>
        private string _no;
        /// <summary>
        /// 文档编号
        /// </summary>
        public string no
        {
            get { return _no; }
            set { _no = value; }
        }
        /// <summary>
        /// Hot spot number stored as a string; the class holds no reference to any hot spot object,
        /// so matching it to one is left to the caller.
        /// </summary>
        private string _hotID;
        /// <summary>
        /// 热点编号
        /// </summary>
        public string hotID
        {
            get { return _hotID; }
            set { _hotID = value; }
        }
        private string _name;
        /// <summary>
        /// 名称
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Free-text place; it is not derived from county, pac, city or the coordinates, and those
        /// values are not checked against it.
        /// </summary>
        private string _fireAddress;
        /// <summary>
        /// 火灾地点（细化到统计小班或作业设计小班）
        /// </summary>
        public string fireAddress
        {
            get { return _fireAddress; }
            set { _fireAddress = value; }
        }
        private string _county;
        /// <summary>
        /// 区县
        /// </summary>
        public string county
        {
            get { return _county; }
            set { _county = value; }
        }
        private string _pac;
        /// <summary>
        /// 乡镇
        /// </summary>
        public string pac
        {
            get { return _pac; }
            set { _pac = value; }
        }
        private string _city;
        /// <summary>
        /// 城市
        /// </summary>
        public string city
        {
            get { return _city; }
            set { _city = value; }
        }
        /// <summary>
        /// Longitude and latitude are doubles with no range check; since both default to 0, a
        /// record whose position was never set reads as the point 0, 0 rather than as missing.
        /// </summary>
        private double _longitude;
        /// <summary>
        /// 经度
        /// </summary>
        public double longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }
        private double _latitude;
        /// <summary>
        /// 纬度
        /// </summary>
        public double latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }
        /// <summary>
        /// Start, find and extinguish times are plain strings with no parsing, so their format is
        /// whatever the setter supplied, and nothing here checks that they are in order.
        /// </summary>
        private string _startTime;
        /// <summary>
        /// 发生时间
        /// </summary>
        public string startTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }
        private string _findTime;
        /// <summary>
        /// 发现时间
        /// </summary>
        public string findTime
        {
            get { return _findTime; }
            set { _findTime = value; }
        }
        private string _extinguishTime;
        /// <summary>
        /// 扑灭时间
        /// </summary>
        public string extinguishTime
        {
            get { return _extinguishTime; }
            set { _extinguishTime = value; }
        }
        /// <summary>
        /// Duration is stored on its own and is not computed from startTime and extinguishTime;
        /// changing either time leaves this value as it was, so callers must keep them in step.
        /// </summary>
        private double _duration;
        /// <summary>
        /// 火灾延续时间
        /// </summary>
        public double duration
        {
            get { return _duration; }
            set { _duration = value; }
        }
        private string _fireType;
        /// <summary>
        /// 火灾种类
        /// </summary>
        public string fireType
        {
            get { return _fireType; }
            set { _fireType = value; }
        }
        private string _cause;
        /// <summary>
        /// 火发原因
        /// </summary>
        public string cause
        {
            get { return _cause; }
            set { _cause = value; }
        }
        /// <summary>
        /// Fire area and the two damaged-forest areas are independent doubles; the class does not
        /// check that the parts add up to or stay within fireArea.
        /// </summary>
        private double _fireArea;
        /// <summary>
        /// 火场面积
        /// </summary>
        public double fireArea
        {
            get { return _fireArea; }
            set { _fireArea = value; }
        }
        private double _naturalForestArea;
        /// <summary>
        /// 天然受害林面积
        /// </summary>
        public double naturalForestArea
        {
            get { return _naturalForestArea; }
            set { _naturalForestArea = value; }
        }
        /// <summary>
        /// Read and written as a plain double with no range limit, so nothing here stops a value
        /// above 1 or above fireArea.
        /// </summary>
        private double _artificialForestProportion;
        /// <summary>
        /// 人工受害林面积
        /// </summary>
        public double artificialForestProportion
        {
            get { return _artificialForestProportion; }
            set { _artificialForestProportion = value; }
        }
        /// <summary>
        /// Tree category, age category, dominant category and form are free-text strings; no list
        /// of allowed values exists in this class.
        /// </summary>
        private string _treeCategory;
        /// <summary>
        /// 树种类别
        /// </summary>
        public string treeCategory
        {
            get { return _treeCategory; }
            set { _treeCategory = value; }
        }
        private string _treeAgeCategory;
        /// <summary>
        /// 树龄类别
        /// </summary>
        public string treeAgeCategory
        {
            get { return _treeAgeCategory; }
            set { _treeAgeCategory = value; }
        }
        private string _dominantCategory;
        /// <summary>
        /// 优势树种类别
        /// </summary>
        public string dominantCategory
        {
            get { return _dominantCategory; }
            set { _dominantCategory = value; }
        }
        private string _treeForm;
        /// <summary>
        /// 林木形式
        /// </summary>
        public string treeForm
        {
            get { return _treeForm; }
            set { _treeForm = value; }
        }
        /// <summary>
        /// Wood, standing-timber and sapling losses are separate doubles; none is derived from
        /// another or from the areas above.
        /// </summary>
        private double _woodLoss;
        /// <summary>
        /// 林木蓄积损失
        /// </summary>
        public double woodLoss
        {
            get { return _woodLoss; }
            set { _woodLoss = value; }
        }
        private double _intoWoodLoss;
        /// <summary>
        /// 立木蓄积损失
        /// </summary>
        public double intoWoodLoss
        {
            get { return _intoWoodLoss; }
            set { _intoWoodLoss = value; }
        }
        private double _saplingLoss;
        /// <summary>
        /// 幼树损失
        /// </summary>
        public double saplingLoss
        {
            get { return _saplingLoss; }
            set { _saplingLoss = value; }
        }
        /// <summary>
        /// Minor, severe and fatal injury counts are separate ints starting at 0; there is no total
        /// property, so for example 2 minor, 1 severe and 0 deaths give a total of 3 only when a
        /// caller adds them.
        /// </summary>
        private int _injuryMinor;
        /// <summary>
        /// 伤/轻伤
        /// </summary>
        public int injuryMinor
        {
            get { return _injuryMinor; }
            set { _injuryMinor = value; }
        }
        private int _injurySevere;
        /// <summary>
        /// 伤/重伤
        /// </summary>
        public int injurySevere
        {
            get { return _injurySevere; }
            set { _injurySevere = value; }
        }
        private int _injuryDeath;
        /// <summary>
        /// 伤/死亡
        /// </summary>
        public int injuryDeath
        {
            get { return _injuryDeath; }
            set { _injuryDeath = value; }
        }
        /// <summary>
        /// Name and post of the commanding official are kept as two independent strings.
        /// </summary>
        private string _conductor;
        /// <summary>
        /// 领导姓名
        /// </summary>
        public string conductor
        {
            get { return _conductor; }
            set { _conductor = value; }
        }
        private string _conductorPost;
        /// <summary>
        /// 领导姓名职务
        /// </summary>
        public string conductorPost
        {
            get { return _conductorPost; }
            set { _conductorPost = value; }
        }
        /// <summary>
        /// Head counts of each force sent, stored as ints from here to masses; the class keeps no
        /// overall total, so 30 fire brigade, 10 forest police and 0 for the rest add up to 40 only
        /// when a caller sums them.
        /// </summary>
        private int _fireBrigade;
        /// <summary>
        /// 森林消防
        /// </summary>
        public int fireBrigade
        {
            get { return _fireBrigade; }
            set { _fireBrigade = value; }
        }
        private int _forestPolice;
        /// <summary>
        /// 森林公安
        /// </summary>
        public int forestPolice
        {
            get { return _forestPolice; }
            set { _forestPolice = value; }
        }
        private int _army;
        /// <summary>
        /// 陆军
        /// </summary>
        public int army
        {
            get { return _army; }
            set { _army = value; }
        }
        private int _armedPolice;
        /// <summary>
        /// 武警
        /// </summary>
        public int armedPolice
        {
            get { return _armedPolice; }
            set { _armedPolice = value; }
        }
        private int _masses;
        /// <summary>
        /// 群众
        /// </summary>
        public int masses
        {
            get { return _masses; }
            set { _masses = value; }
        }
        /// <summary>
        /// Aircraft count and type are independent: planeType is one string even when planeNumber
        /// is above 1.
        /// </summary>
        private int _planeNumber;
        /// <summary>
        /// 飞机数量
        /// </summary>
        public int planeNumber
        {
            get { return _planeNumber; }
            set { _planeNumber = value; }
        }
        private string _planeType;
        /// <summary>
        /// 飞机类型
        /// </summary>
        public string planeType
        {
            get { return _planeType; }
            set { _planeType = value; }
        }
        /// <summary>
        /// Flight time and flight cost are both doubles; cost is not calculated from time or
        /// aircraft count.
        /// </summary>
        private double _flightTime;
        /// <summary>
        /// 飞行时间
        /// </summary>
        public double flightTime
        {
            get { return _flightTime; }
            set { _flightTime = value; }
        }
        private double _flightCost;
        /// <summary>
        /// 飞行费用
        /// </summary>
        public double flightCost
        {
            get { return _flightCost; }
            set { _flightCost = value; }
        }
        /// <summary>
        /// The aircraft drop figures from here to planeBucket are ints, so any fractional amount is
        /// dropped when a caller assigns it through a cast.
        /// </summary>
        private int _planeFall;
        /// <summary>
        /// 吊桶投水量
        /// </summary>
        public int planeFall
        {
            get { return _planeFall; }
            set { _planeFall = value; }
        }
        private int _planeFallPeople;
        /// <summary>
        /// 伞兵跳数
        /// </summary>
        public int planeFallPeople
        {
            get { return _planeFallPeople; }
            set { _planeFallPeople = value; }
        }
        private int _planeChemical;
        /// <summary>
        /// 化学灭火剂
        /// </summary>
        public int planeChemical
        {
            get { return _planeChemical; }
            set { _planeChemical = value; }
        }
        private int _planeBucket;
        /// <summary>
        /// 吊桶水量
        /// </summary>
        public int planeBucket
        {
            get { return _planeBucket; }
            set { _planeBucket = value; }
        }
        /// <summary>
        /// Vehicle counts by kind, each an int that starts at 0 and accepts any value, negatives
        /// included.
        /// </summary>
        private int _commandCar;
        /// <summary>
        /// 指挥车（辆）
        /// </summary>
        public int commandCar
        {
            get { return _commandCar; }
            set { _commandCar = value; }
        }
        private int _transportCar;
        /// <summary>
        /// 运油车和运水车（辆）
        /// </summary>
        public int transportCar
        {
            get { return _transportCar; }
            set { _transportCar = value; }
        }
        private int _armoredCar;
        /// <summary>
        /// 装甲车（辆）
        /// </summary>
        public int armoredCar
        {
            get { return _armoredCar; }
            set { _armoredCar = value; }
        }
        private int _otherCar;
        /// <summary>
        /// 其他汽车
        /// </summary>
        public int otherCar
        {
            get { return _otherCar; }
            set { _otherCar = value; }
        }
        /// <summary>
        /// Radio and firefighting equipment counts follow the same pattern as the vehicles:
        /// independent ints with no total.
        /// </summary>
        private int _shortWave;
        /// <summary>
        /// 对讲机数量（短波监话器）
        /// </summary>
        public int shortWave
        {
            get { return _shortWave; }
            set { _shortWave = value; }
        }
        private int _ultrashortWave;
        /// <summary>
        /// 超短波电台
        /// </summary>
        public int ultrashortWave
        {
            get { return _ultrashortWave; }
            set { _ultrashortWave = value; }
        }
        private int _windEquipment;
        /// <summary>
        /// 风力灭火机
        /// </summary>
        public int windEquipment
        {
            get { return _windEquipment; }
            set { _windEquipment = value; }
        }
        private int _waterGun;
        /// <summary>
        /// 高压水枪
        /// </summary>
        public int waterGun
        {
            get { return _waterGun; }
            set { _waterGun = value; }
        }
        /// <summary>
        /// One count covers the whole group of hand tools named in the summary; the class cannot
        /// record them separately.
        /// </summary>
        private int _n2n3Tool;
        /// <summary>
        /// 二号铁锹、三号铁锹、划巴盆火刷、消防扫帚
        /// </summary>
        public int n2n3Tool
        {
            get { return _n2n3Tool; }
            set { _n2n3Tool = value; }
        }
        private int _otherEquipment;
        /// <summary>
        /// 其他灭火设备
        /// </summary>
        public int otherEquipment
        {
            get { return _otherEquipment; }
            set { _otherEquipment = value; }
        }
        /// <summary>
        /// Firefighting cost and other loss are separate doubles; neither includes flightCost
        /// automatically, so a full cost figure has to be summed by the caller.
        /// </summary>
        private double _fightCost;
        /// <summary>
        /// 扑火费用
        /// </summary>
        public double fightCost
        {
            get { return _fightCost; }
            set { _fightCost = value; }
        }
        private double _otherLoss;
        /// <summary>
        /// 其他火灾损失及组织灭火费用
        /// </summary>
        public double otherLoss
        {
            get { return _otherLoss; }
            set { _otherLoss = value; }
        }
        /// <summary>
        /// Details of the person held responsible run from here to wreckerUnit; all are strings
        /// except the age.
        /// </summary>
        private string _wrecker;
        /// <summary>
        /// 肇事者
        /// </summary>
        public string wrecker
        {
            get { return _wrecker; }
            set { _wrecker = value; }
        }
        /// <summary>
        /// Age is an int, so 0 is both the default and what an unknown age reads as.
        /// </summary>
        private int _wreckerAge;
        /// <summary>
        /// 年龄
        /// </summary>
        public int wreckerAge
        {
            get { return _wreckerAge; }
            set { _wreckerAge = value; }
        }
        private string _wreckerProfession;
        /// <summary>
        /// 职业
        /// </summary>
        public string wreckerProfession
        {
            get { return _wreckerProfession; }
            set { _wreckerProfession = value; }
        }
        private string _wreckerUnit;
        /// <summary>
        /// 工作单位
        /// </summary>
        public string wreckerUnit
        {
            get { return _wreckerUnit; }
            set { _wreckerUnit = value; }
        }
        /// <summary>
        /// Administrative and criminal penalties for the responsible person and the accountable
        /// official are four free-text strings, each set independently.
        /// </summary>
        private string _wreckerAPunishment;
        /// <summary>
        /// 肇事者行政处罚
        /// </summary>
        public string wreckerAPunishment
        {
            get { return _wreckerAPunishment; }
            set { _wreckerAPunishment = value; }
        }
        private string _wreckerCPunishment;
        /// <summary>
        /// 肇事者刑事处罚
        /// </summary>
        public string wreckerCPunishment
        {
            get { return _wreckerCPunishment; }
            set { _wreckerCPunishment = value; }
        }
        private string _headerAPunishment;
        /// <summary>
        /// 权责人行政处罚
        /// </summary>
        public string headerAPunishment
        {
            get { return _headerAPunishment; }
            set { _headerAPunishment = value; }
        }
        private string _headerCPunishment;
        /// <summary>
        /// 权责人刑事处罚
        /// </summary>
        public string headerCPunishment
        {
            get { return _headerCPunishment; }
            set { _headerCPunishment = value; }
        }
        /// <summary>
        /// Total handled count and criminal handled count are separate ints; the class does not
        /// check that criminalProcessNum stays at or below totalPeocessNum.
        /// </summary>
        private int _totalPeocessNum;
        /// <summary>
        /// 总处理人次数
        /// </summary>
        public int totalPeocessNum
        {
            get { return _totalPeocessNum; }
            set { _totalPeocessNum = value; }
        }
        private int _criminalProcessNum;
        /// <summary>
        /// 刑事处理人次数
        /// </summary>
        public int criminalProcessNum
        {
            get { return _criminalProcessNum; }
            set { _criminalProcessNum = value; }
        }
        /// <summary>
        /// Weather readings from here to rainfall are doubles with no unit or range recorded in the
        /// type; a reading of 0 cannot be told apart from one that was never taken.
        /// </summary>
        private double _temperature;
        /// <summary>
        /// 气温
        /// </summary>
        public double temperature
        {
            get { return _temperature; }
            set { _temperature = value; }
        }
        private double _humidity;
        /// <summary>
        /// 湿度
        /// </summary>
        public double humidity
        {
            get { return _humidity; }
            set { _humidity = value; }
        }
        /// <summary>
        /// Wind direction is numeric rather than a compass name, so the caller decides what scale
        /// its numbers follow.
        /// </summary>
        private double _windDirection;
        /// <summary>
        /// 风向
        /// </summary>
        public double windDirection
        {
            get { return _windDirection; }
            set { _windDirection = value; }
        }
        private double _windPower;
        /// <summary>
        /// 风力
        /// </summary>
        public double windPower
        {
            get { return _windPower; }
            set { _windPower = value; }
        }
        private double _windSpeed;
        /// <summary>
        /// 风速
        /// </summary>
        public double windSpeed
        {
            get { return _windSpeed; }
            set { _windSpeed = value; }
        }
        private double _rainfall;
        /// <summary>
        /// 降雨量
        /// </summary>
        public double rainfall
        {
            get { return _rainfall; }
            set { _rainfall = value; }
        }
        /// <summary>
        /// Free-text summary of the case with no length limit in this class.
        /// </summary>
        private string _description;
        /// <summary>
        /// 概况
        /// </summary>
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// Create and modify times are strings, like the fire times, and are not set automatically;
        /// the caller fills them along with the person fields.
        /// </summary>
        private string _createTime;
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createTime
        {
            get { return _createTime; }
            set { _createTime = value; }
        }
        private string _createPerson;
        /// <summary>
        /// 创建者
        /// </summary>
        public string createPerson
        {
            get { return _createPerson; }
            set { _createPerson = value; }
        }
        private string _modifyTime;
        /// <summary>
        /// 修改时间
        /// </summary>
        public string modifyTime
        {
            get { return _modifyTime; }
            set { _modifyTime = value; }
        }
        private string _modifyPerson;
        /// <summary>
        /// 修改者
        /// </summary>
        public string modifyPerson
        {
            get { return _modifyPerson; }
            set { _modifyPerson = value; }
        }
    }
}
