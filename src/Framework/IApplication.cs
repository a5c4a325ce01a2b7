namespace ZalteVex.Framework
{
    /// <summary>
    /// The host program's application; the host hands its implementation in.
    /// </summary>
    public interface IApplication
    {
    }

    public delegate void ReceiveMessageEventHandler(object sender, string message);

    /// <summary>
    /// The host's instant-message extension: raises OnMessage with each message's JSON text.
    /// </summary>
    public interface IIMManager
    {
        event ReceiveMessageEventHandler OnMessage;
    }
}
