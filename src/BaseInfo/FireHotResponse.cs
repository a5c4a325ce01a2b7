/*
 * Wraps a list of hot spot records; the list stays null until assigned, and no sorting is applied
 * to it here.
 */
using System.Collections.Generic;

namespace ZalteVex.Model.BaseInfo
{
    /// <summary>
    /// @Name FireHotResponse
    /// @Desc 火点对象返回值
    /// </summary>
    public class FireHotResponse
    {
        private List<FireHotInfo> _List;

        public List<FireHotInfo> List
        {
            get { return _List; }
            set { _List = value; }
        }
    }
}
