/*
 * Plain field bags for a channel: a direct move whose X and Y steps default to 4, and a function
 * operation whose target defaults to 0.
 */
namespace ZalteVex.Model.DSS.Xmpp
{
    public class OperateDirectMessage
    {
        public string channelId;
        public int command;
        public int direct;
        public int stepX = 4;
        public int stepY = 4;
    }

    public class OperateFunctionMessage
    {
        public string channelId;
        public int command;
        public int operateType;
        public int target = 0;
    }
}
