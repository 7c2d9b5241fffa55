using System.Collections;
using System.Net.NetworkInformation;
using UnityEngine;

namespace Lorsalio
{
    public static class NetworkUtils
    {
        const float PollSeconds = 1f;

        /// <summary>
        /// True when some network interface is up.
        /// </summary>
        public static bool NetworkAvailable()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>
        /// Ends once the network is available, checking once a second.
        /// </summary>
        public static IEnumerator PollForConnection()
        {
            while (!NetworkAvailable())
                yield return new WaitForSeconds(PollSeconds);
        }
    }
}
