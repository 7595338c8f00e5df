// Stand-in for the game's daily-level server (DailyLevel.seumDailyLevelServer): answers `init`, `remaining`, `day/<offset>` and `winnersWeek/<week>` on 127.0.0.1 from a data file (days.json).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

public sealed class DailyServer : IDisposable
{
	public const int DefaultPort = 8642;

	readonly JsonNode data;
	readonly TcpListener listener;

	public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

	public string Address => "http://127.0.0.1:" + Port + "/";

	public static int Main(string[] args)
	{
		using (DailyServer server = Start(args.Length > 0 ? int.Parse(args[0]) : DefaultPort, args.Length > 1 ? args[1] : null))
		{
			Console.WriteLine("daily server stand-in at " + server.Address);
			Thread.Sleep(Timeout.Infinite);
		}
		return 0;
	}

	// Port 0 takes a free port.
	public static DailyServer Start(int port = DefaultPort, string dataFile = null)
	{
		return new DailyServer(port, dataFile ?? Path.Combine(AppContext.BaseDirectory, "days.json"));
	}

	DailyServer(int port, string dataFile)
	{
		data = JsonNode.Parse(File.ReadAllText(dataFile));
		listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Task.Run(Accept);
	}

	async Task Accept()
	{
		while (true)
		{
			TcpClient client;
			try
			{
				client = await listener.AcceptTcpClientAsync();
			}
			catch (Exception)
			{
				return;
			}
			_ = Task.Run(() => Serve(client));
		}
	}

	void Serve(TcpClient client)
	{
		using (client)
		using (NetworkStream stream = client.GetStream())
		{
			var reader = new StreamReader(stream, Encoding.ASCII);
			string[] request = (reader.ReadLine() ?? "").Split(' ');
			while (!string.IsNullOrEmpty(reader.ReadLine()))
			{
			}
			string answer = request.Length > 1 ? Answer(request[1].TrimStart('/')) : null;
			byte[] body = Encoding.UTF8.GetBytes(answer ?? "not found");
			stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 " + (answer == null ? "404 Not Found" : "200 OK") + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n"));
			stream.Write(body);
		}
	}

	// Days are listed today first, one day back each (the offset). A text starting with "-" is the
	// failure answer DailyLevel skips.
	public string Answer(string path)
	{
		JsonArray days = data["days"].AsArray();
		string[] parts = path.Split('/');
		int offset;
		switch (parts[0])
		{
			case "init":
				return (days.Count - 1).ToString();
			case "remaining":
				return ((int)(DateTime.UtcNow.Date.AddDays(1) - DateTime.UtcNow).TotalSeconds).ToString();
			case "day":
				if (parts.Length != 2 || !int.TryParse(parts[1], out offset) || offset < 0 || offset >= days.Count)
					return "-1";
				JsonNode day = days[offset];
				return day["level"] + " " + day["mutator"] + " " + day["modifiers"] + "#" + day["leaderboardId"] + "#" + day["week"];
			case "winnersWeek":
				return parts.Length == 2 ? data["winners"]?[parts[1]]?.ToJsonString() ?? "[]" : "-1";
		}
		return null;
	}

	public void Dispose()
	{
		listener.Stop();
	}
}
