/*
 * Starts the host program under mono on a free loopback port, with the site folder as its root. It
 * polls the test route until it answers, then checks for ALIVE. The server process is killed in
 * finally, so a failed assertion does not leave it running.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using LifeCheck.TestSupport;
using Xunit;

namespace WebApi.Tests
{
	public class SiteTests
	{
		[Fact]
		public async Task TheSiteFolderIsServedThroughItsGlobalAsaxAndWebConfig()
		{
			// Binding to port 0 lets the OS pick a free port, which is read and then released for
			// the server to take.
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			string site = Path.Combine(TestDatabase.RepositoryFolder, "LifeCheckMobileWebApi");
			string host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xsp4StandIn.exe");

			using (var server = Process.Start(new ProcessStartInfo("mono", $"\"{host}\" --port {port} --root \"{site}\"") { UseShellExecute = false }))
			using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) })
			{
				try
				{
					HttpResponseMessage response = null;
					// Connection errors while the server starts are retried every half second, for
					// up to 60 attempts.
					for (int attempt = 0; response == null && attempt < 60; attempt++)
					{
						try { response = await client.GetAsync($"http://127.0.0.1:{port}/mobileaccess/test"); }
						catch (HttpRequestException) { Thread.Sleep(500); }
					}

					Assert.Equal(HttpStatusCode.OK, response?.StatusCode);
					Assert.Contains("ALIVE", await response.Content.ReadAsStringAsync());
				}
				finally
				{
					server.Kill();
				}
			}
		}
	}
}
