// Stand-in for the connector's licence server, which can't be had here: it always refuses.
using Kofax.Eclipse.Base;

namespace GALRANIA.Common
{
	internal static class LicenseServer
	{
		/// <summary>
		/// Whether the server accepts the activation code for this host: never.
		/// </summary>
		internal static bool Accepts(string activationCode, IApplication licenseData)
		{
			return false;
		}
	}
}
