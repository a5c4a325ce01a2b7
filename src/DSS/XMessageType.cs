/*
 * Numeric codes for DSS message kinds. Each request has an even value and its response the next
 * odd value, so a response code is its request code plus one.
 */
namespace ZalteVex.Model.DSS
{
    public enum XMessageType
    {
        GetDevicesRequest = 0,
        GetDevicesResponse = 1,
        StartVideoRequest = 2,
        StartVideoResponse = 3,
        StartPlaybackByTimeRequest = 4,
        StartPlaybackByTimeResponse = 5,
        OperateDirectRequest = 6,       //操作转向请求
        OperateDirectResponse = 7,  //操作转向回复
        OperateFunctionRequest = 8,//云台功能请求
        OperateFunctionResponse = 9,//云台功能回复
        GetFtpConfigsRequest = 10,
        GetFtpConfigsResponse = 11,
        GetFireWarningImageRequest = 12,//获取明火图片请求
        GetFireWarningImageResponse = 13,//获取明火图片应答

        OperateCameraRequest=14,//云台操作请求
        OperateCameraResponse=15,//云台操作应答
        GetPTZPositionRequest = 16,//获取云台位置请求
        GetPTZPositionResponse = 17,
        /// <summary>
        /// Alarm has no paired request and sits at 100, outside the 0–17 request/response range.
        /// </summary>
        Alarm = 100
    };
}
