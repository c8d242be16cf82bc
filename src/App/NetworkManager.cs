using System.Collections.Generic;
using System.Net;

namespace App
{
    /// <summary>
    /// Networking for the launcher's lifetime: the request timeout and the exchanges still running.
    /// </summary>
    public class NetworkManager
    {
        private static readonly NetworkManager instance = new NetworkManager();

        private readonly List<HttpWebRequest> running = new List<HttpWebRequest>();

        private int timeoutMilliseconds = 100000;

        public static NetworkManager Instance()
        {
            return instance;
        }

        /// <summary>
        /// Starts networking with a timeout in seconds.
        /// </summary>
        public void Start(uint seconds)
        {
            TlsConfigurator.ConfigureCertificateChecks();
            timeoutMilliseconds = (int)(seconds * 1000u);
        }

        /// <summary>
        /// Ends networking: exchanges still running are cancelled.
        /// </summary>
        public void Shutdown()
        {
            lock (running)
            {
                foreach (HttpWebRequest request in running)
                {
                    request.Abort();
                }
                running.Clear();
            }
        }

        internal int TimeoutMilliseconds
        {
            get { return timeoutMilliseconds; }
        }

        internal void Add(HttpWebRequest request)
        {
            lock (running)
            {
                running.Add(request);
            }
        }

        internal void Remove(HttpWebRequest request)
        {
            lock (running)
            {
                running.Remove(request);
            }
        }
    }
}
