/*
 * Sets process-wide ServicePointManager options for later web requests. The certificate callback
 * accepts a server only when the platform reports no SSL policy errors, and a protocol mask is
 * chosen by trial.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace App
{
	/// <summary>
	/// Enables the newest supported TLS versions and applies standard certificate
	/// validation for the launcher's web requests.
	/// </summary>
	public class TlsConfigurator
	{
		public static bool ValidateCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
		{
			return sslPolicyErrors == SslPolicyErrors.None;
		}

		/// <summary>
		/// These settings are global, so call this before the requests it should affect.
		/// </summary>
		public static void ConfigureCertificateChecks()
		{
			ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ValidateCertificate);
			ServicePointManager.CheckCertificateRevocationList = false;
			ApplySecurityProtocols();
		}

		private static void ApplySecurityProtocols()
		{
			// Each mask is a bit subset of the one before. The first value the runtime accepts
			// ends the loop, and if all throw NotSupportedException the earlier setting stays.
			int[] probes = new int[] { 0x3FC0, 0xFC0, 0x3C0, 0xC0 };
			foreach (int flags in probes)
			{
				try
				{
					ServicePointManager.SecurityProtocol = (SecurityProtocolType)flags;
				}
				catch (NotSupportedException)
				{
					continue;
				}
				break;
			}
		}
	}
}
