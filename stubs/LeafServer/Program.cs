// Stand-in for the game's login server: keeps accounts (a Facebook id and its auth) in memory while it runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

string prefix = args.Length > 0 ? args[0] : "http://localhost:5080/";
LeafServer.Start(prefix);
Console.WriteLine("LeafServer listening on " + prefix);
Thread.Sleep(Timeout.Infinite);

public static class LeafServer {
	static readonly Dictionary<string, string> auths = new Dictionary<string, string>();

	/// <summary>
	/// Answers one request at a time on a thread of its own: FBSignUp.php makes a new auth for "f"; FBLogin.php
	/// answers a known "f" with its auth, an unknown one with ERROR_CODE_0101.
	/// </summary>
	public static void Start(string prefix) {
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add(prefix);
		listener.Start();
		Task.Run(() => {
			while (true) {
				Answer(listener.GetContext());
			}
		});
	}

	static void Answer(HttpListenerContext context) {
		string f = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd())["f"] ?? string.Empty;
		Dictionary<string, string> reply = new Dictionary<string, string>();
		switch (context.Request.Url.AbsolutePath) {
		case "/Leaf/WS/FBSignUp.php":
			auths[f] = Guid.NewGuid().ToString("N");
			reply["f"] = f;
			reply["a"] = auths[f];
			break;
		case "/Leaf/WS/FBLogin.php":
			if (auths.ContainsKey(f)) {
				reply["f"] = f;
				reply["a"] = auths[f];
			} else {
				reply["e"] = "ERROR_CODE_0101";
			}
			break;
		default:
			context.Response.StatusCode = 404;
			break;
		}
		Console.WriteLine(context.Request.Url.AbsolutePath + " f=" + f + " -> " + JsonSerializer.Serialize(reply));
		using (StreamWriter writer = new StreamWriter(context.Response.OutputStream)) {
			writer.Write(JsonSerializer.Serialize(reply));
		}
	}
}
