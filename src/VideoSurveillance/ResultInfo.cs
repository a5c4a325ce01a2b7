/*
 * Wraps a service reply as a Result plus a Response whose list holds RemoteMonitoringInfo entries.
 * Both start null and nothing here fills or checks them, so readers must handle a missing response
 * or list.
 */
using ZalteVex.Model.BaseInfo;
using System.Collections.Generic;

namespace ZalteVex.Model.VideoSurveillance
{
    public class ResultInfo
    {
        #region Attributes
        private Result _result;  
        private Response _response; 
        #endregion

        #region %Properties

        public Result result
        {
            get { return _result; }
            set { _result = value; }
        }

        public Response response
        {
            get { return _response; }
            set { _response = value; }
        }
        #endregion
    }

    public class Response
    {
        #region Attributes
        private List<RemoteMonitoringInfo> _list;
        #endregion

        #region %Properties 
        public List<RemoteMonitoringInfo> list
        {
            get { return _list; }
            set { _list = value; }
        }
        #endregion
    }
}
