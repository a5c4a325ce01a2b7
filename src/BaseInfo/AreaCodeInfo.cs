/*
 * Holds a jurisdiction's name and code, and ToString returns the name, so any display that calls
 * ToString shows the name.
 */
namespace ZalteVex.Model.BaseInfo
{
    public class AreaCodeInfo
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 辖区Code
        /// </summary>
        public string Code { get; set; }

        #region 重写ToString

        public override string ToString()
        {
            return this.Name;
        }

        #endregion
    }
}
