// Stand-in for the Rebex.Net enums that the connector's settings name. Only the enums live
// here; the transfers themselves are made with FluentFTP (FTP, FTPS) and SSH.NET (SFTP).
using System;

namespace Rebex.Net
{
	public enum SslMode
	{
		None,
		Explicit,
		Implicit
	}

	/// <summary>
	/// Bit i stands for item i of the setup dialog's TLS version list.
	/// </summary>
	[Flags]
	public enum TlsVersion
	{
		None = 0,
		Ssl30 = 1,
		Tls10 = 2,
		Tls11 = 4,
		Tls12 = 8
	}

	/// <summary>
	/// The proxy kinds FluentFTP's proxy clients offer.
	/// </summary>
	public enum FtpProxyType
	{
		None,
		Socks4,
		Socks4a,
		Socks5,
		HttpConnect,
		FtpUser,
		BlueCoat
	}

	/// <summary>
	/// The proxy kinds SSH.NET's connection info offers.
	/// </summary>
	public enum ProxyType
	{
		None,
		Socks4,
		Socks5,
		HttpConnect
	}
}
