/*
 * Describes a fill style as a fill ColorInfo plus an outline drawn with a LineSymbolInfo.
 */
namespace ZalteVex.Model
{
    public class FillSymbolInfo
    {
        private ColorInfo _color;

        public ColorInfo color
        {
            get { return _color; }
            set { _color = value; }
        }

        private LineSymbolInfo _outline;

        public LineSymbolInfo outline
        {
            get { return _outline; }
            set { _outline = value; }
        }
    }
}
