/*
 * Holds one color as three integer channels, red, green and blue, which the three-argument
 * constructor and the properties both read and write through the same private fields.
 */
namespace ZalteVex.Model
{
    /// <summary>
    /// 颜色信息
    /// </summary>
    public class ColorInfo
    {
        private int _red;
        private int _green;
        private int _blue;
        /// <summary>
        /// Leaves every channel at zero until the properties are set.
        /// </summary>
        public ColorInfo()
        {

        }
        /// <summary>
        /// Stores the values exactly as given; neither here nor in the setters is any range such as
        /// 0 to 255 enforced.
        /// </summary>
        public ColorInfo(int red,int green, int blue)
        {
            this._red = red;
            this._green = green;
            this._blue = blue;
        }

        /// <summary>
        /// 红色
        /// </summary>
        public int red
        {
            get { return _red; }
            set { _red = value; }
        }

        /// <summary>
        /// 绿色
        /// </summary>
        public int green
        {
            get { return _green; }
            set { _green = value; }
        }

        /// <summary>
        /// 蓝色
        /// </summary>
        public int blue
        {
            get { return _blue; }
            set { _blue = value; }
        }
    }
}
