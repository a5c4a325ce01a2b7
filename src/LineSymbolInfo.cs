/*
 * Line style made of an int style code, a ColorInfo and a double width; FillSymbolInfo uses it for
 * its outline.
 */
namespace ZalteVex.Model
{
    public class LineSymbolInfo
    {
        private int _style;

        public int style
        {
            get { return _style; }
            set { _style = value; }
        }
        private ColorInfo _color;

        public ColorInfo color
        {
            get { return _color; }
            set { _color = value; }
        }
        private double _width;

        public double width
        {
            get { return _width; }
            set { _width = value; }
        }
    }
}
