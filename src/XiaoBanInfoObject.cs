/*
 * Flat record using public fields instead of properties. Most are strings, with three double
 * values and geometry held as text.
 */
namespace ZalteVex.Model
{
    public class XiaoBanInfoObject
    {
        public string gid;
        public string XianName;
        public string XiangName;
        public string DiMao;
        public string PoXiang;
        public string PoWei;
        public string PoDu;
        public string TuRangLx;
        public string DiLei;
        public string LinZhong;
        public string YouShiShuZhong;
        public string QiYuan;
        public double LinMuXuJi;
        public double ZhuShu;
        public double Area;
        /// <summary>
        /// Geometry is a plain string; no format is parsed or enforced here.
        /// </summary>
        public string Geometry;
    }
}
