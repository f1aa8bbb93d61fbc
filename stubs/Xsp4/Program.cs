// Stand-in for Mono's xsp4 web server: Debian's mono-xsp4 4.2 does not start under Mono 6.8
// (its TLS code needs Mono.Security types that Mono 6 removed). Serves one ASP.NET application
// folder over plain HTTP on 127.0.0.1 through System.Web's own hosting (HttpRuntime), taking
// xsp4's --port, --address and --root options.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace Xsp4StandIn
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int port = 8080;
			string address = "127.0.0.1";
			string root = Directory.GetCurrentDirectory();
			for (int i = 0; i + 1 < args.Length; i++)
			{
				if (args[i] == "--port") port = int.Parse(args[++i]);
				else if (args[i] == "--address") address = args[++i];
				else if (args[i] == "--root") root = args[++i];
			}
			root = Path.GetFullPath(root);

			// ASP.NET creates the host in the application's own domain, which loads assemblies
			// from the site's bin folder only.
			string bin = Path.Combine(root, "bin");
			Directory.CreateDirectory(bin);
			string self = typeof(Program).Assembly.Location;
			File.Copy(self, Path.Combine(bin, Path.GetFileName(self)), true);

			var host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", root);
			host.Start(address, port);
			Console.WriteLine("Listening on http://{0}:{1}/ , root directory: {2}", address, port, root);
			// The process sleeps until it is killed and reads no input, whereas xsp4 stops when
			// Return is pressed unless it was started with --nonstop.
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}

	/// <summary>Runs inside the application's domain and hands each request to HttpRuntime.</summary>
	public class Host : MarshalByRefObject
	{
		HttpListener _listener;

		public override object InitializeLifetimeService() { return null; }

		public void Start(string address, int port)
		{
			_listener = new HttpListener();
			_listener.Prefixes.Add(string.Format("http://{0}:{1}/", address, port));
			_listener.Start();
			new Thread(() =>
			{
				while (_listener.IsListening)
				{
					HttpListenerContext context = _listener.GetContext();
					ThreadPool.QueueUserWorkItem(_ => Process(context));
				}
			}) { IsBackground = true }.Start();
		}

		static void Process(HttpListenerContext context)
		{
			try
			{
				HttpRuntime.ProcessRequest(new ListenerWorkerRequest(context));
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine(ex);
				try { context.Response.StatusCode = 500; context.Response.Close(); } catch (Exception) { }
			}
		}
	}

	/// <summary>Maps one HttpListener request and response onto ASP.NET's worker request.</summary>
	public class ListenerWorkerRequest : SimpleWorkerRequest
	{
		readonly HttpListenerContext _context;
		readonly HttpListenerRequest _request;
		readonly HttpListenerResponse _response;
		readonly Dictionary<string, string> _unknownHeaders = new Dictionary<string, string>();

		public ListenerWorkerRequest(HttpListenerContext context)
			: base(context.Request.Url.AbsolutePath.TrimStart('/'), context.Request.Url.Query.TrimStart('?'), new StringWriter())
		{
			_context = context;
			_request = context.Request;
			_response = context.Response;
		}

		public override string GetUriPath() { return _request.Url.AbsolutePath; }
		public override string GetQueryString() { return _request.Url.Query.TrimStart('?'); }
		public override string GetRawUrl() { return _request.RawUrl; }
		public override string GetHttpVerbName() { return _request.HttpMethod; }
		public override string GetHttpVersion() { return "HTTP/" + _request.ProtocolVersion; }
		public override string GetRemoteAddress() { return _request.RemoteEndPoint.Address.ToString(); }
		public override int GetRemotePort() { return _request.RemoteEndPoint.Port; }
		public override string GetLocalAddress() { return _request.LocalEndPoint.Address.ToString(); }
		public override int GetLocalPort() { return _request.LocalEndPoint.Port; }
		public override string GetServerName() { return _request.Url.Host; }

		public override string GetKnownRequestHeader(int index)
		{
			return _request.Headers[GetKnownRequestHeaderName(index)];
		}

		public override string GetUnknownRequestHeader(string name)
		{
			return _request.Headers[name];
		}

		public override string[][] GetUnknownRequestHeaders()
		{
			var headers = new List<string[]>();
			foreach (string name in _request.Headers.AllKeys)
			{
				if (GetKnownRequestHeaderIndex(name) < 0)
					headers.Add(new[] { name, _request.Headers[name] });
			}
			return headers.ToArray();
		}

		public override byte[] GetPreloadedEntityBody() { return null; }
		public override bool IsEntireEntityBodyIsPreloaded() { return false; }

		public override int ReadEntityBody(byte[] buffer, int size)
		{
			return _request.InputStream.Read(buffer, 0, size);
		}

		public override void SendStatus(int statusCode, string statusDescription)
		{
			_response.StatusCode = statusCode;
			_response.StatusDescription = statusDescription;
		}

		public override void SendKnownResponseHeader(int index, string value)
		{
			SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
		}

		public override void SendUnknownResponseHeader(string name, string value)
		{
			switch (name)
			{
				case "Content-Length": _response.ContentLength64 = long.Parse(value); break;
				case "Content-Type": _response.ContentType = value; break;
				case "Transfer-Encoding": case "Connection": case "Keep-Alive": break;
				default: _response.AddHeader(name, value); break;
			}
		}

		public override void SendResponseFromMemory(byte[] data, int length)
		{
			_response.OutputStream.Write(data, 0, length);
		}

		public override void FlushResponse(bool finalFlush)
		{
			_response.OutputStream.Flush();
		}

		public override void EndOfRequest()
		{
			_response.Close();
		}
	}
}
