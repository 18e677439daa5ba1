/*
 * Callbacks for connect, disconnect and received data, each keyed by msgId.
 */
namespace Norrarix.Io
{
    public interface IReceiverListener
    {
        void OnDisConnected(int msgId);
        void OnConnected(int msgId);
        void OnReceiverCallBack(int msgId, int nLength, byte[] data);
    }
}
