/*
 * Two direction values, DirectIn=1 and DirectOut=2; zero is no member.
 */
namespace ZalteVex.Model.VideoSurveillance
{
    public enum PTZOperateDirect
    {
        DirectIn=1,
        DirectOut=2
    }

}
