/*
 * Plain record of a Rate value with its Id and a creation date held as text.
 */
namespace ZalteVex.Model.VideoSurveillance
{
    public class OnlineRateInfo
    {
        #region 属性

        public int Id { get; set; }
        public double Rate { get; set; }
        public string CreateDate { get; set; }

        #endregion
    }
}
