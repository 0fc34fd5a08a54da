/*
 * Receives notice when a nearby endpoint is found, with its details, or lost, by id.
 */
using UnityEngine;

namespace GooglePlayGames.BasicApi.Nearby
{
    public interface IDiscoveryListener
    {
        void OnEndpointFound(EndpointDetails discoveredEndpoint);
        void OnEndpointLost(string lostEndpointId);
    }
}
