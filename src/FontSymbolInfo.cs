/*
 * Font settings held as plain properties: bold, italic and strikethrough are ints, underline is a
 * bool, and charset, size and weight are doubles.
 */
namespace ZalteVex.Model
{
    public class FontSymbolInfo
    {
        /// <summary>
        /// An int rather than a bool; nothing here limits it to 0 or 1.
        /// </summary>
        private int _bold;

        public int bold
        {
            get { return _bold; }
            set { _bold = value; }
        }
        private double _charset;

        public double charset
        {
            get { return _charset; }
            set { _charset = value; }
        }
        private int _italic;

        public int italic
        {
            get { return _italic; }
            set { _italic = value; }
        }
        private string _name;

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private double _size;

        public double size
        {
            get { return _size; }
            set { _size = value; }
        }
        private int _strikethrough;

        public int strikethrough
        {
            get { return _strikethrough; }
            set { _strikethrough = value; }
        }
        private bool _underline;

        public bool underline
        {
            get { return _underline; }
            set { _underline = value; }
        }
        /// <summary>
        /// Stored apart from bold, and nothing here keeps the two in agreement.
        /// </summary>
        private double _weight;

        public double weight
        {
            get { return _weight; }
            set { _weight = value; }
        }
    }
}
