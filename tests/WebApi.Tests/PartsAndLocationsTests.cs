/*
 * Tests the part, location and chassis listing routes against the records held by the shared
 * ApiFixture, each through a logged-in client. Responses are cast to JArray and narrowed with
 * Single. A duplicate or missing entry therefore fails the test rather than being skipped.
 */
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace WebApi.Tests
{
	[Collection("api")]
	public class PartsControllerTests
	{
		readonly ApiFixture _api;

		public PartsControllerTests(ApiFixture api)
		{
			_api = api;
		}

		[Fact]
		public async Task PartsAndAPartsComponentsComeFromTheDatabase()
		{
			var client = await _api.LoggedIn();

			var parts = (JArray)await ApiFixture.Json(await client.GetAsync("mobileaccess/parts?partNumber=WA-100"));

			// Single throws if the partNumber search returns WA-100 more than once or not at all.
			var part = parts.Single(p => (string)p["PartNumber"] == "WA-100");
			Assert.Equal(_api.Part.ID, (int)part["Id"]);
			Assert.Equal("Web API test part", (string)part["Description"]);
			int componentId = _api.Component.Id;
			var components = (JArray)await ApiFixture.Json(await client.GetAsync("mobileaccess/part/" + _api.Part.ID + "/components"));
			// Exactly one component is expected on the part, and it must be the fixture's
			// component.
			Assert.Equal(componentId, (int)components.Single()["Id"]);
		}
	}

	[Collection("api")]
	public class LocationControllerTests
	{
		readonly ApiFixture _api;

		public LocationControllerTests(ApiFixture api)
		{
			_api = api;
		}

		[Fact]
		public async Task LocationsLeaveOutChassisAndListTheirComponents()
		{
			var client = await _api.LoggedIn();

			var locations = (JArray)await ApiFixture.Json(await client.GetAsync("mobileaccess/locations"));

			Assert.Contains(locations, l => (string)l["Name"] == "Test Hangar");
			// Car 1 is the name the chassis test expects, and the locations list must leave
			// chassis out.
			Assert.DoesNotContain(locations, l => (string)l["Name"] == "Car 1");
			int componentId = _api.Component.Id;
			var components = (JArray)await ApiFixture.Json(await client.GetAsync("mobileaccess/locations/" + _api.Hangar.Id + "/components"));
			Assert.Equal(componentId, (int)components.Single()["Id"]);
			// The PartType of the single component in the hangar must be Assembly.
			Assert.Equal("Assembly", (string)components.Single()["PartType"]);
		}
	}

	[Collection("api")]
	public class ChassisControllerTests
	{
		readonly ApiFixture _api;

		public ChassisControllerTests(ApiFixture api)
		{
			_api = api;
		}

		[Fact]
		public async Task ChassisListsOnlyChassisAndTheirDetails()
		{
			var client = await _api.LoggedIn();

			var chassis = (JArray)await ApiFixture.Json(await client.GetAsync("mobileaccess/chassis"));
			var details = await ApiFixture.Json(await client.GetAsync("mobileaccess/chassis/" + _api.Chassis.Id + "/details"));

			// Comparing the whole name list shows that only chassis are returned, so Test Hangar
			// must not appear here.
			Assert.Equal(new[] { "Car 1" }, chassis.Select(c => (string)c["Name"]));
			Assert.Equal(_api.Chassis.Id, (int)details["ChassisId"]);
		}
	}
}
