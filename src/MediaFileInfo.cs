namespace ZalteVex.Model
{
    /// <summary>
    /// One media file of an alarm; fileType: 1 picture, 2 video, 3 audio, -1 other.
    /// </summary>
    public class MediaFileInfo
    {
        public string id { get; set; }
        public string fileName { get; set; }
        public string fileSuffix { get; set; }
        public string fileThumbUrl { get; set; }
        public string fileUrl { get; set; }
        public int fileType { get; set; }
    }
}
