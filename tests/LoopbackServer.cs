// A listener on this machine that stands where the game's server would, and keeps what it is posted;
// the host points the game at it through GAME_SERVER_URL.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Game.Tests
{
	public sealed class LoopbackServer : IDisposable
	{
		readonly HttpListener listener = new HttpListener();
		readonly List<string> posts = new List<string>();
		public readonly string Url;

		public LoopbackServer()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Url = "http://127.0.0.1:" + port + "/";
			listener.Prefixes.Add(Url);
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
			Environment.SetEnvironmentVariable("GAME_SERVER_URL", Url);
		}

		void Serve()
		{
			try
			{
				while (listener.IsListening)
				{
					HttpListenerContext context = listener.GetContext();
					using (StreamReader reader = new StreamReader(context.Request.InputStream))
						lock (posts)
							posts.Add(context.Request.Url.AbsolutePath + "?" + reader.ReadToEnd());
					context.Response.Close();
				}
			}
			catch (HttpListenerException)
			{
			}
			catch (ObjectDisposedException)
			{
			}
		}

		/// <summary>The first post that contains the text, waiting up to five seconds for it.</summary>
		public string WaitFor(string text)
		{
			for (int i = 0; i < 100; i++)
			{
				lock (posts)
					foreach (string post in posts)
						if (post.Contains(text))
							return post;
				Thread.Sleep(50);
			}
			return null;
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
			listener.Close();
		}
	}
}
