/*
 * Flat record for a stored file entry: id, name, numeric type, size, note, creation and change
 * stamps kept as strings, and a media path.
 */
namespace ZalteVex.Model.BaseInfo
{
    public class Document
    {
        public int id { get; set; }

        public string filename { get; set; }

        public int filetype { get; set; }

        public double filesize { get; set; }

        public string note { get; set; }

        public string create_time { get; set; }

        public string create_person { get; set; }

        public string modify_time { get; set; }

        public string modify_person { get; set; }

        public string media_url { get; set; }
    }
}
