/*
 * Plain fields describing one operation on a camera channel; step defaults to 4.
 */
namespace ZalteVex.Model.DSS.Xmpp
{
    public class OperateCameraMessage
    {
        public string channelId;
        public int command;
        public int operateType;
        public int direct;
        public int step = 4;
    }
}
