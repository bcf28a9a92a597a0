/*
 * Stand-ins for what Unity's coroutines wait on (not Unity itself): WaitForSeconds (scaled time), WaitForEndOfFrame,
 * AsyncOperation (a level load, or an unload that is already done), Coroutine, and WWW, which makes a real HTTP request.
 * With the setting WWW_HOST=host:port every request goes to that host instead of the one in the URL, path kept.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitFor;
		internal float waitUntil;
		internal int readyFrame;
		internal bool endOfFrame, done;
	}

	// A level load climbs 0.1 a frame and holds at 0.9 while allowSceneActivation is false.
	public class AsyncOperation : YieldInstruction
	{
		internal string level;

		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
		public bool allowSceneActivation { get; set; } = true;
	}

	public sealed class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value)
		{
			fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}
	}

	public sealed class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<HttpResponseMessage> request;
		string _text = "", _error;
		bool _done;

		public WWW(string url) : this(url, null) { }

		public WWW(string url, WWWForm form)
		{
			string target = Redirect(url);
			request = form == null ? client.GetAsync(target) : client.PostAsync(target, new FormUrlEncodedContent(form.fields));
		}

		static string Redirect(string url)
		{
			string host = Environment.GetEnvironmentVariable("WWW_HOST");
			if (string.IsNullOrEmpty(host))
				return url;
			Uri uri = new Uri(url);
			return "http://" + host + uri.PathAndQuery;
		}

		public bool isDone
		{
			get
			{
				if (!_done && request.IsCompleted)
					Finish();
				return _done;
			}
		}

		void Finish()
		{
			try
			{
				HttpResponseMessage response = request.Result;
				string body = response.Content.ReadAsStringAsync().Result;
				if (response.IsSuccessStatusCode)
					_text = body;
				else
					_error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (AggregateException e)
			{
				_error = e.InnerException.Message;
			}
			_done = true;
		}

		public string text { get { return isDone ? _text : ""; } }
		public string error { get { return isDone ? _error : null; } }
	}
}
