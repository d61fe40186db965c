/*
 * Listener for connected endpoints: it receives each message's bytes with the sender ID and a
 * reliability flag, and is told when that endpoint disconnects.
 */
namespace GooglePlayGames.BasicApi.Nearby
{
    using GooglePlayGames.BasicApi.Nearby;

    public interface IMessageListener
    {
        void OnMessageReceived(string remoteEndpointId, byte[] data, bool isReliableMessage);
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
