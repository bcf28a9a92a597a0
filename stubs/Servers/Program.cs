/*
 * Stand-in for the two outside servers the game asks (not those servers), in one small program on 127.0.0.1:
 *   - the public time service NetTime reads: GET /time15.asp answers today's Beijing date (UTC+8) as `;`-separated
 *     name=value fields, the month in field 2 and the day in field 3;
 *   - the billing-statistics endpoints the Pose() coroutines post to: a POST to a path ending in getalonepay_x/ or
 *     api/getpay/ carries the form field `str`, Base64 of the `|`-joined report; it logs the decoded fields and answers
 *     unpaid.
 * The port comes from the first argument, else the setting SERVERS_PORT, else 8080. WWW_HOST=127.0.0.1:<port> points
 * the game's own URLs at it.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

public static class Servers
{
	static void Main(string[] args)
	{
		string setting = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("SERVERS_PORT");
		int port = string.IsNullOrEmpty(setting) ? 8080 : int.Parse(setting);
		Start(port);
		Console.WriteLine("Listening on 127.0.0.1:" + port);
		Thread.Sleep(Timeout.Infinite);
	}

	public static HttpListener Start(int port)
	{
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		Task.Run(() =>
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (HttpListenerException)
				{
					return;
				}
				catch (ObjectDisposedException)
				{
					return;
				}
				Answer(context, Handle(context.Request));
			}
		});
		return listener;
	}

	static string Handle(HttpListenerRequest request)
	{
		string path = request.Url.AbsolutePath;
		if (request.HttpMethod == "GET" && path == "/time15.asp")
		{
			DateTime beijing = DateTime.UtcNow.AddHours(8);
			return "t0=" + beijing.ToString("HH:mm:ss") + ";nyear=" + beijing.Year + ";nmonth=" + beijing.Month + ";nday=" + beijing.Day + ";nwday=" + (int)beijing.DayOfWeek;
		}
		if (request.HttpMethod == "POST" && (path.EndsWith("getalonepay_x/") || path.EndsWith("api/getpay/")))
		{
			string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
			string report = Encoding.UTF8.GetString(Convert.FromBase64String(FormField(body, "str")));
			Console.WriteLine("Billing report " + path + ": " + string.Join(" | ", report.Split('|')));
			return "unpaid";
		}
		return null;
	}

	static string FormField(string body, string name)
	{
		foreach (string pair in body.Split('&'))
		{
			int equals = pair.IndexOf('=');
			if (equals > 0 && WebUtility.UrlDecode(pair.Substring(0, equals)) == name)
				return WebUtility.UrlDecode(pair.Substring(equals + 1));
		}
		return "";
	}

	static void Answer(HttpListenerContext context, string text)
	{
		if (text == null)
			context.Response.StatusCode = 404;
		byte[] bytes = Encoding.UTF8.GetBytes(text ?? "not found");
		context.Response.ContentType = "text/plain; charset=utf-8";
		context.Response.OutputStream.Write(bytes, 0, bytes.Length);
		context.Response.Close();
	}
}
