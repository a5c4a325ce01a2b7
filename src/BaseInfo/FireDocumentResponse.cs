/*
 * Wraps a list of fire case records; the list stays null until a caller assigns one.
 */
using System.Collections.Generic;

namespace ZalteVex.Model.BaseInfo
{
    public class FireDocumentResponse
    {
        private List<FireDocumentInfo> _List;

        public List<FireDocumentInfo> List
        {
            get { return _List; }
            set { _List = value; }
        }
    }
}
