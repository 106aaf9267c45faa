using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace CB_Folder.Tests
{
	/// <summary>
	/// Loopback servers on 127.0.0.1 and free ports, each started on first use and stopped when
	/// the test run ends. All log in User/Password into Home (SFTP also takes KeyFile).
	/// </summary>
	internal static class Servers
	{
		internal const string User = "cbtest", Password = "Secret-1";
		internal static readonly string Root = Path.Combine(Path.GetTempPath(), "cbservers-" + Guid.NewGuid().ToString("N"));
		internal static readonly string Home = Path.Combine(Root, "home");
		internal static string KeyFile { get { return Path.Combine(Root, "id_rsa"); } }

		/// <summary>Plain FTP.</summary>
		internal static int Ftp { get { return Start("plain"); } }
		/// <summary>FTPS explicit (AUTH TLS); like implicit, TLS 1.2 or later only.</summary>
		internal static int FtpsExplicit { get { return Start("explicit"); } }
		/// <summary>FTPS implicit: TLS from the first byte.</summary>
		internal static int FtpsImplicit { get { return Start("implicit"); } }
		/// <summary>Plain FTP that refuses LIST, MLSD and NLST.</summary>
		internal static int FtpNoList { get { return Start("nolist"); } }
		/// <summary>OpenSSH's sshd with internal-sftp.</summary>
		internal static int Sftp { get { return Start("sftp"); } }

		// pyftpdlib has no implicit TLS: that handler starts TLS before its greeting.
		private const string FtpScript = @"
import os, sys
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler, TLS_FTPHandler
from pyftpdlib.servers import FTPServer
from OpenSSL import SSL
mode, port, home, cert, user, pw = sys.argv[1:]
os.umask(0)  # the SFTP user writes into the same folders
class H(TLS_FTPHandler if mode in ('explicit', 'implicit') else FTPHandler):
    certfile = cert
    ssl_options = TLS_FTPHandler.ssl_options | SSL.OP_NO_TLSv1 | SSL.OP_NO_TLSv1_1
    def handle(self):
        if mode == 'implicit':
            self.secure_connection(self.ssl_context)
        super().handle()
    if mode == 'nolist':
        def ftp_LIST(self, path):
            self.respond('550 Listing disabled.')
        ftp_MLSD = ftp_NLST = ftp_LIST
H.authorizer = DummyAuthorizer()
H.authorizer.add_user(user, pw, home, perm='elradfmwMT')
FTPServer(('127.0.0.1', int(port)), H).serve_forever()
";

		private static readonly Dictionary<string, int> s_Ports = new Dictionary<string, int>();
		private static readonly List<Process> s_Processes = new List<Process>();

		static Servers()
		{
			Directory.CreateDirectory(Home);
			Run("chmod", "777 " + Home);
			Run("openssl", "req -x509 -newkey rsa:2048 -nodes -subj /CN=localhost -days 2 -keyout " + Root + "/cert.pem -out " + Root + "/cert.pem");
			// xunit runs the tests in their own AppDomain: it is unloaded at the end of the run.
			AppDomain.CurrentDomain.DomainUnload += (s, e) => Stop();
			AppDomain.CurrentDomain.ProcessExit += (s, e) => Stop();
		}

		private static int Start(string kind)
		{
			lock (s_Ports)
			{
				int port;
				if (s_Ports.TryGetValue(kind, out port))
				{
					return port;
				}
				TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
				listener.Start();
				port = ((IPEndPoint)listener.LocalEndpoint).Port;
				listener.Stop();
				if (kind == "sftp")
				{
					StartSshd(port);
				}
				else
				{
					Spawn("/usr/bin/python3", "-c " + Quote(FtpScript) + " " + kind + " " + port + " " + Home + " " + Root + "/cert.pem " + User + " " + Password);
				}
				for (int i = 0; ; i++)
				{
					try { new TcpClient("127.0.0.1", port).Close(); break; }
					catch (SocketException) { if (i > 100) throw; System.Threading.Thread.Sleep(100); }
				}
				return s_Ports[kind] = port;
			}
		}

		/// <summary>
		/// sshd checks passwords against the system's accounts and refuses root's, so the test
		/// user is a system user (created once; its password set each run).
		/// </summary>
		private static void StartSshd(int port)
		{
			Directory.CreateDirectory("/run/sshd");
			Run("ssh-keygen", "-q -t ed25519 -N \"\" -f " + Root + "/host_key");
			Run("ssh-keygen", "-q -m PEM -t rsa -b 2048 -N \"\" -f " + KeyFile);
			File.Copy(KeyFile + ".pub", Root + "/authorized_keys");
			Run("useradd", "-M -s /bin/sh -d " + Home + " " + User, true);
			Run("chpasswd", "", false, User + ":" + Password);
			File.WriteAllText(Root + "/sshd_config", string.Join("\n",
				"ListenAddress 127.0.0.1", "HostKey " + Root + "/host_key", "PidFile none",
				"AuthorizedKeysFile " + Root + "/authorized_keys", "PasswordAuthentication yes",
				"KbdInteractiveAuthentication no", "UsePAM no", "StrictModes no",
				"Subsystem sftp internal-sftp -d " + Home, ""));
			Spawn("/usr/sbin/sshd", "-D -e -f " + Root + "/sshd_config -p " + port);
		}

		private static void Spawn(string file, string args)
		{
			Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
			DataReceivedEventHandler log = (s, e) => { if (e.Data != null) lock (s_Processes) File.AppendAllText(Root + "/servers.log", e.Data + "\n"); };
			p.OutputDataReceived += log;
			p.ErrorDataReceived += log;
			p.BeginOutputReadLine();
			p.BeginErrorReadLine();
			s_Processes.Add(p);
		}

		private static void Run(string file, string args, bool mayFail = false, string input = null)
		{
			using (Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardError = true }))
			{
				p.StandardInput.Write(input ?? "");
				p.StandardInput.Close();
				string error = p.StandardError.ReadToEnd();
				p.WaitForExit();
				if (p.ExitCode != 0 && !mayFail)
				{
					throw new Exception(file + " " + args + ": " + error);
				}
			}
		}

		private static string Quote(string s)
		{
			return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
		}

		private static void Stop()
		{
			foreach (Process p in s_Processes)
			{
				try { p.Kill(); } catch (InvalidOperationException) { }
			}
			try { Directory.Delete(Root, true); } catch (IOException) { }
		}
	}
}
