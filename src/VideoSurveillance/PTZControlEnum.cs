/*
 * Eight pan-tilt directions numbered 1–8; no member has value zero.
 */
namespace ZalteVex.Model.VideoSurveillance
{
    public enum PTZControlEnum
    {
        Up=1,
        Down=2,
        Left=3,
        Right=4,
        LeftUp=5,
        LeftDown=6,
        RightUp=7,
        RightDown=8
    }
}
