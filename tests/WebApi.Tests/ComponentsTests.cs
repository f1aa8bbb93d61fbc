/*
 * Integration tests for the component routes under mobileaccess. Each sends JSON through a
 * logged-in HttpClient from the shared ApiFixture and parses replies with ApiFixture.Json. One
 * test checks that a posted note comes back with its component and that a mismatched ComponentId
 * is refused. Another checks that an upload is written to the configured photo folder while other
 * content gets 415, and the last checks that fault options come from the database.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace WebApi.Tests
{
	/// <summary>
	/// Joining the xUnit collection "api" keeps these classes from running in parallel with the
	/// other API tests, and each receives the ApiFixture through its constructor.
	/// </summary>
	[Collection("api")]
	public class ComponentsControllerTests
	{
		readonly ApiFixture _api;

		public ComponentsControllerTests(ApiFixture api)
		{
			_api = api;
		}

		static StringContent Body(object value)
		{
			return new StringContent(JsonConvert.SerializeObject(value), System.Text.Encoding.UTF8, "application/json");
		}

		[Fact]
		public async Task ANoteAddedToAComponentIsReadBackWithIt()
		{
			var client = await _api.LoggedIn();
			int id = _api.Component.Id;

			var added = await ApiFixture.Json(await client.PostAsync("mobileaccess/components/" + id + "/notes", Body(new { ComponentId = id, CreatedDate = DateTime.Now, Text = "Checked from the app" })));
			var component = await ApiFixture.Json(await client.GetAsync("mobileaccess/component/" + id));
			// The body names id + 1 while the route names id, so that mismatch alone must produce
			// 400 Bad Request.
			var mismatch = await client.PostAsync("mobileaccess/components/" + id + "/notes", Body(new { ComponentId = id + 1, Text = "x" }));

			Assert.NotEqual(0, (int)added["Id"]);
			Assert.Contains(component["Notes"], n => (string)n["Text"] == "Checked from the app");
			Assert.Equal(HttpStatusCode.BadRequest, mismatch.StatusCode);
		}
	}

	[Collection("api")]
	public class ComponentPhotosControllerTests
	{
		readonly ApiFixture _api;

		public ComponentPhotosControllerTests(ApiFixture api)
		{
			_api = api;
		}

		[Fact]
		public async Task APhotoIsSavedInThePhotoFolderAndAnythingElseRefused()
		{
			var client = await _api.LoggedIn();
			string url = "mobileaccess/components/" + _api.Component.Id + "/photos";
			byte[] png = { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13 };

			var saved = await ApiFixture.Json(await client.PostAsync(url, new StringContent(JsonConvert.SerializeObject(new { ImageBase64 = Convert.ToBase64String(png), Notes = "Crack" }), System.Text.Encoding.UTF8, "application/json")));
			// Bytes that do not begin like png must be refused with 415 Unsupported Media Type.
			var text = await client.PostAsync(url, new StringContent(JsonConvert.SerializeObject(new { ImageBase64 = Convert.ToBase64String(new byte[] { 1, 2, 3 }) }), System.Text.Encoding.UTF8, "application/json"));

			// The returned FileName is relative to the ComponentPhotoFolder app setting, so the
			// full path is rebuilt from it to compare the stored bytes.
			string file = Path.Combine(System.Configuration.ConfigurationManager.AppSettings["ComponentPhotoFolder"], (string)saved["FileName"]);
			Assert.StartsWith("WA-100_L001_", (string)saved["FileName"]);
			Assert.Equal(png, File.ReadAllBytes(file));
			Assert.NotEqual(0, (int)saved["DocumentId"]);
			Assert.Equal(HttpStatusCode.UnsupportedMediaType, text.StatusCode);
		}
	}

	[Collection("api")]
	public class FaultsControllerTests
	{
		readonly ApiFixture _api;

		public FaultsControllerTests(ApiFixture api)
		{
			_api = api;
		}

		[Fact]
		public async Task FaultOptionsOfAComponentComeFromTheDatabase()
		{
			var client = await _api.LoggedIn();

			var options = await ApiFixture.Json(await client.GetAsync("mobileaccess/components/" + _api.Component.Id + "/faultoptions"));

			Assert.Equal(new[] { "Low", "Medium", "High" }, options["Priorities"].Select(p => (string)p["Name"]));
			Assert.Contains(options["Chassis"], c => (int)c["Id"] == _api.Chassis.Id);
		}
	}
}
