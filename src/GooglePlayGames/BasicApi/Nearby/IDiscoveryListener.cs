/*
 * Discovery listener: it is given EndpointDetails when an endpoint is found, and only the endpoint
 * ID when one is lost.
 */
namespace GooglePlayGames.BasicApi.Nearby
{
    using GooglePlayGames.BasicApi.Nearby;

    public interface IDiscoveryListener
    {
        void OnEndpointFound(EndpointDetails discoveredEndpoint);
        void OnEndpointLost(string lostEndpointId);
    }
}
