// Stand-in for the game's score server: listens on 127.0.0.1:PORT and serves
// GET /game_scores/Index.php, also as a proxy receives it (the request line holding the whole URL).
// A request with name, email, country, age and time appends one line to the scores file; one that
// lacks any of them gets an answer with "error". No key is checked, made or stored.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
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
			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Console.WriteLine("Score server on 127.0.0.1:" + port + ", scores in " + file);
			while (true)
			{
				using (TcpClient client = listener.AcceptTcpClient())
				{
					try
					{
						Serve(client.GetStream(), file);
					}
					catch (IOException e)
					{
						Console.WriteLine("connection lost: " + e.Message);
					}
				}
			}
		}

		static void Serve(NetworkStream stream, string file)
		{
			StreamReader reader = new StreamReader(stream, Encoding.ASCII);
			string requestLine = reader.ReadLine() ?? string.Empty;
			while (!string.IsNullOrEmpty(reader.ReadLine()))
			{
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
