// Stand-in for the game's score server: listens on 127.0.0.1:PORT and serves
// GET /game_scores/Index.php, also as a proxy receives it (the request line holding the whole URL),
// and over https through a proxy's CONNECT tunnel, with a certificate for scores.example that it
// makes at start and writes beside the scores file, for the client to trust (SSL_CERT_FILE).
// A request with name, email, country, age and time appends one line to the scores file; one that
// lacks any of them gets an answer with "error". No key is checked, made or stored.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace ScoreServer
{
	public static class Program
	{
		static readonly string[] mFields = { "name", "email", "country", "age", "time" };

		/// <summary>
		/// Arguments: PORT, and the scores file (scores.txt in the current folder if not given).
		/// </summary>
		public static void Main(string[] args)
		{
			int port = int.Parse(args[0]);
			string file = Path.GetFullPath(args.Length > 1 ? args[1] : "scores.txt");
			string pem = Path.Combine(Path.GetDirectoryName(file), "scores.example.pem");
			X509Certificate2 certificate = MakeCertificate(pem);
			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Console.WriteLine("Score server on 127.0.0.1:" + port + ", scores in " + file + ", certificate in " + pem);
			while (true)
			{
				using (TcpClient client = listener.AcceptTcpClient())
				{
					try
					{
						Serve(client.GetStream(), file, certificate);
					}
					catch (Exception e) when (e is IOException || e is System.Security.Authentication.AuthenticationException)
					{
						Console.WriteLine("connection lost: " + e.Message);
					}
				}
			}
		}

		/// <summary>
		/// A self-signed certificate for the game's score host; its PEM goes to the given file.
		/// </summary>
		static X509Certificate2 MakeCertificate(string pem)
		{
			using (RSA key = RSA.Create(2048))
			{
				CertificateRequest request = new CertificateRequest("CN=scores.example", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
				SubjectAlternativeNameBuilder names = new SubjectAlternativeNameBuilder();
				names.AddDnsName("scores.example");
				request.CertificateExtensions.Add(names.Build());
				X509Certificate2 certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
				File.WriteAllText(pem, certificate.ExportCertificatePem());
				return certificate;
			}
		}

		static void Serve(Stream stream, string file, X509Certificate2 certificate)
		{
			StreamReader reader = new StreamReader(stream, Encoding.ASCII);
			string requestLine = reader.ReadLine() ?? string.Empty;
			while (!string.IsNullOrEmpty(reader.ReadLine()))
			{
			}
			if (requestLine.StartsWith("CONNECT "))
			{
				// The tunnel opens at once; the request then comes inside TLS.
				stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n"));
				using (SslStream tls = new SslStream(stream))
				{
					tls.AuthenticateAsServer(certificate);
					Serve(tls, file, certificate);
				}
				return;
			}
			Console.WriteLine(requestLine);
			int status = 200;
			string answer = Answer(requestLine, file, ref status);
			byte[] body = Encoding.UTF8.GetBytes(answer);
			string head = "HTTP/1.1 " + status + (status == 200 ? " OK" : " Not Found") + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
			stream.Write(Encoding.ASCII.GetBytes(head));
			stream.Write(body);
		}

		/// <summary>
		/// Stores the score when the request is whole; the answer says what happened.
		/// </summary>
		static string Answer(string requestLine, string file, ref int status)
		{
			string[] parts = requestLine.Split(' ');
			string target = parts.Length > 1 ? parts[1] : string.Empty;
			if (target.StartsWith("http://") || target.StartsWith("https://"))
				target = target.Substring(target.IndexOf('/', target.IndexOf("//") + 2));
			int query = target.IndexOf('?');
			string path = query < 0 ? target : target.Substring(0, query);
			if (parts[0] != "GET" || path != "/game_scores/Index.php")
			{
				status = 404;
				return "error: no such page";
			}
			Dictionary<string, string> values = new Dictionary<string, string>();
			foreach (string pair in (query < 0 ? string.Empty : target.Substring(query + 1)).Split('&', StringSplitOptions.RemoveEmptyEntries))
			{
				int equals = pair.IndexOf('=');
				if (equals > 0)
					values[pair.Substring(0, equals)] = WebUtility.UrlDecode(pair.Substring(equals + 1));
			}
			List<string> line = new List<string>();
			foreach (string field in mFields)
			{
				if (!values.TryGetValue(field, out string value) || value.Length == 0)
					return "error: missing " + field;
				line.Add(value.Replace('\t', ' ').Replace('\n', ' '));
			}
			File.AppendAllText(file, string.Join("\t", line) + "\n");
			return "Score saved";
		}
	}
}
