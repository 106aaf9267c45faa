using System;
using Kofax.Eclipse.Base;

namespace GALRANIA.Common
{
	/// <summary>
	/// The connector's licence state. It is activated only when the licence server accepts an
	/// activation code.
	/// </summary>
	internal class ExportConnectorSettings
	{
		private static readonly ExportConnectorSettings m_Instance = new ExportConnectorSettings();

		internal static ExportConnectorSettings Instance { get { return m_Instance; } }

		internal static event EventHandler Activated;
#pragma warning disable 67	// Never raised: no trial licence is ever granted
		internal static event EventHandler Expired;
#pragma warning restore 67

		private ExportConnectorSettings()
		{
			ActivationCode = string.Empty;
		}

		#region State

		/// <summary>
		/// The host itself is activated; only then may the connector be activated.
		/// </summary>
		internal bool ExpressActivated { get; private set; }

		internal bool IsActivated { get; private set; }

		/// <summary>
		/// A trial licence counts down; none is ever granted here.
		/// </summary>
		internal bool IsExpiring { get { return false; } }

		internal bool IsExpired { get { return false; } }

		internal string ActivationCode { get; private set; }

		#endregion

		internal void Init(IApplication licenseData)
		{
			ExpressActivated = licenseData.IsActivated;
		}

		/// <summary>
		/// Asks the licence server; returns false and changes nothing when it refuses.
		/// </summary>
		internal bool Activate(string activationCode, IApplication licenseData)
		{
			if (!LicenseServer.Accepts(activationCode, licenseData))
			{
				return false;
			}
			ActivationCode = activationCode;
			IsActivated = true;
			Activated?.Invoke(this, EventArgs.Empty);
			return true;
		}
	}
}
