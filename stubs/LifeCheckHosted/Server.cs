// Stand-in for the hosted LifeCheck service: the Web API that CALDARIO.LifeCheck.WebApiDataAccess (routes under 574/)
// and CALDARIO.LifeCheck.Web.WebApiDataAccess (routes under 591/) call when the program's WebApiUrl is set. Started as
// `LifeCheckHostedStandIn --port 15700 --server 127.0.0.1,14330 --database LifeCheck --user sa --password ""`, it
// listens on 127.0.0.1 and hands each route of its table (Routes.cs) to the program's own database data access over
// that SQL Server: CALDARIO.LifeCheck.DatabaseDataAccess for 574, CALDARIO.LifeCheck.Database.DatabaseDataAccess for 591.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LifeCheckHostedStandIn
{
	public sealed partial class Server
	{
		HttpListener _listener;

		public int Port { get; private set; }

		public static int Main(string[] args)
		{
			int port = 15700;
			string server = "127.0.0.1,14330", database = "LifeCheck", user = "sa", password = "";
			for (int i = 0; i + 1 < args.Length; i++)
			{
				if (args[i] == "--port") port = int.Parse(args[++i], CultureInfo.InvariantCulture);
				else if (args[i] == "--server") server = args[++i];
				else if (args[i] == "--database") database = args[++i];
				else if (args[i] == "--user") user = args[++i];
				else if (args[i] == "--password") password = args[++i];
			}
			CALDARIO.LifeCheck.Web.WebDataAccess.ResetConnection(server, database, false, user, password);
			var standIn = new Server();
			standIn.Start(port);
			Console.WriteLine("LifeCheckHostedStandIn listening on http://127.0.0.1:" + standIn.Port + "/ , database " + database + " on " + server);
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}

		/// <summary>Starts listening on 127.0.0.1 (port 0 takes a free one) and serves each request on the thread pool.</summary>
		public void Start(int port)
		{
			if (port == 0)
			{
				var probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			_listener = new HttpListener();
			_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			_listener.Start();
			Port = port;
			new Thread(() =>
			{
				while (_listener.IsListening)
				{
					HttpListenerContext context;
					try { context = _listener.GetContext(); }
					catch (Exception) { return; }
					ThreadPool.QueueUserWorkItem(_ => Serve(context));
				}
			}) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			_listener.Close();
		}

		/// <summary>
		/// Finds the route by method and path (a path segment that no route names exactly is the route's {} value),
		/// runs it and answers its result as JSON: under 574/ serialized twice (the client reads a string and parses it),
		/// under 591/ once. An unknown route answers 404, a failing one 500 with the error's message.
		/// </summary>
		static void Serve(HttpListenerContext context)
		{
			string raw = context.Request.RawUrl.TrimStart('/');
			int q = raw.IndexOf('?');
			string path = q < 0 ? raw : raw.Substring(0, q);
			string key = context.Request.HttpMethod + " " + path;
			var call = new Call { Query = HttpUtility.ParseQueryString(q < 0 ? "" : raw.Substring(q + 1)) };
			using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
				call.Body = reader.ReadToEnd();

			string[] segments = path.Split('/');
			Routes.TryGetValue(key, out Func<Call, object> handler);
			for (int i = segments.Length - 1; handler == null && i > 1; i--)
			{
				string value = segments[i];
				segments[i] = "{}";
				if (Routes.TryGetValue(context.Request.HttpMethod + " " + string.Join("/", segments), out handler))
					call.PathValue = Uri.UnescapeDataString(value);
				segments[i] = value;
			}

			string text;
			var response = context.Response;
			response.ContentType = "application/json; charset=utf-8";
			try
			{
				if (handler == null)
				{
					response.StatusCode = 404;
					text = "No route " + key;
					Console.Error.WriteLine(text);
				}
				else
				{
					object result = handler(call);
					text = result == null ? "" : JsonConvert.SerializeObject(result);
					if (result != null && path.StartsWith("574/"))
						text = JsonConvert.SerializeObject(text);
				}
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine(key + ": " + ex);
				response.StatusCode = 500;
				text = (ex.InnerException ?? ex).Message;
			}
			if (response.StatusCode != 200)
				response.ContentType = "text/plain; charset=utf-8";
			byte[] bytes = Encoding.UTF8.GetBytes(text);
			response.ContentLength64 = bytes.Length;
			response.OutputStream.Write(bytes, 0, bytes.Length);
			response.Close();
		}
	}

	/// <summary>One request as a route reads it, and the data access objects that answer it.</summary>
	public sealed class Call
	{
		public NameValueCollection Query;
		public string PathValue;
		public string Body;
		public readonly CALDARIO.LifeCheck.Database.DatabaseDataAccess Db = new CALDARIO.LifeCheck.Database.DatabaseDataAccess();
		public readonly CALDARIO.LifeCheck.DatabaseDataAccess Da = new CALDARIO.LifeCheck.DatabaseDataAccess();

		public bool Has(string name) { return Query[name] != null; }

		/// <summary>The query value name as T.</summary>
		public T Q<T>(string name) { return (T)Convert(Query[name], typeof(T)); }

		/// <summary>A filter text that the service takes "" (or none) for "any" in: null then, as the database data access reads "any".</summary>
		public string Any(string name) { return string.IsNullOrEmpty(Query[name]) ? null : Query[name]; }

		/// <summary>The path value as T.</summary>
		public T P<T>() { return (T)Convert(PathValue, typeof(T)); }

		/// <summary>The JSON body as T; the client sends objects it has serialized already as a JSON string of them.</summary>
		public T B<T>()
		{
			JToken token = JToken.Parse(Body);
			while (token.Type == JTokenType.String)
				token = JToken.Parse((string)token);
			return token.ToObject<T>();
		}

		/// <summary>The property name of the JSON object in the body as T.</summary>
		public T J<T>(string name)
		{
			JToken value = B<JObject>()[name];
			return value == null ? default(T) : value.ToObject<T>();
		}

		/// <summary>Text as the client writes it into a URL: numbers, True/False, enums by number or name, dates, lists joined by |.</summary>
		static object Convert(string text, Type type)
		{
			Type plain = Nullable.GetUnderlyingType(type) ?? type;
			if (type == typeof(string))
				return text;
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				var list = (IList)Activator.CreateInstance(type);
				foreach (string item in (text ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
					list.Add(Convert(item, type.GetGenericArguments()[0]));
				return list;
			}
			if (string.IsNullOrEmpty(text))
				return type.IsValueType && plain == type ? Activator.CreateInstance(type) : null;
			if (plain.IsEnum)
				return Enum.Parse(plain, text, true);
			return System.Convert.ChangeType(text, plain, CultureInfo.CurrentCulture);
		}
	}

	/// <summary>The route table: "METHOD version/Controller/Action" (with /{} for a path value) to its handler.</summary>
	public sealed class RouteTable : IEnumerable
	{
		readonly Dictionary<string, Func<Call, object>> _routes = new Dictionary<string, Func<Call, object>>(StringComparer.OrdinalIgnoreCase);

		public void Add(string route, Func<Call, object> handler) { _routes.Add(route, handler); }

		public void Add(string route, Action<Call> handler) { _routes.Add(route, c => { handler(c); return null; }); }

		public bool TryGetValue(string route, out Func<Call, object> handler) { return _routes.TryGetValue(route, out handler); }

		IEnumerator IEnumerable.GetEnumerator() { return _routes.Keys.GetEnumerator(); }
	}
}
