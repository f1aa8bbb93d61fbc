using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web.Http;
using CALDARIO.LifeCheck;
using CALDARIO.LifeCheck.Database;
using LifeCheck.TestSupport;
using LifeCheckMobileWebApi;
using Newtonsoft.Json.Linq;
using Xunit;

namespace WebApi.Tests
{
	/// <summary>
	/// The site's Web API configuration served in memory over the test database (App.config names its port),
	/// whose initial data holds the installation id and the admin user.
	/// </summary>
	public sealed class ApiFixture : IDisposable
	{
		public const string InstanceId = "LIFECHECK-LOCAL";
		public const string AccessToken = "test-mobile-access-token";
		public const string Login = "admin";
		public const string Password = "LifeCheck1";

		public ApiFixture()
		{
			Database = new TestDatabase(14341);
			CALDARIO.LifeCheck.Web.WebDataAccess.ResetConnection(Database.ServerName, TestDatabase.Name, false, TestDatabase.User, TestDatabase.Password);

			// What the routes read: a hangar, a chassis, an assembly part, and (made on first use) one of its components in the hangar.
			var admin = User.GetDetails(Login);
			GlobalSettings.Instance.LoggedInUser = admin;
			Hangar = new Location(admin.DepartmentId, "Test Hangar");
			Hangar.Add();
			Chassis = new Location(admin.DepartmentId, "Car 1", true);
			Chassis.Add();
			Part = new Part { PartNumber = "WA-100", Description = "Web API test part", PartType = Part.PARTTYPE.assembly, PartClassID = PartClass.Get("Component").Id };
			Part.Add();
			_component = new Lazy<Component>(() =>
			{
				var component = new Component { PartId = Part.ID, PartNumber = Part.PartNumber, LifeCode = "L001", LocationId = Hangar.Id };
				component.Add(admin);
				return component;
			});

			var configuration = new HttpConfiguration();
			WebApiConfig.Register(configuration);
			configuration.IncludeErrorDetailPolicy = IncludeErrorDetailPolicy.Always;
			configuration.EnsureInitialized();
			Server = new HttpServer(configuration);
		}

		public TestDatabase Database { get; }
		public Location Hangar { get; }
		public Location Chassis { get; }
		public Part Part { get; }
		public Component Component => _component.Value;
		readonly Lazy<Component> _component;
		public HttpServer Server { get; }

		/// <summary>A client that sends the installation's headers, and the bearer token when given.</summary>
		public HttpClient Client(string bearer = null)
		{
			var client = new HttpClient(Server, false) { BaseAddress = new Uri("http://localhost/") };
			client.DefaultRequestHeaders.Add("token", AccessToken);
			client.DefaultRequestHeaders.Add("instance-id", InstanceId);
			if (bearer != null)
				client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", bearer);
			return client;
		}

		public async Task<string> LoginToken()
		{
			var response = await Client().GetAsync("mobileaccess/login?encrypted=false&username=" + Uri.EscapeDataString(Login) + "&password=" + Uri.EscapeDataString(Password));
			response.EnsureSuccessStatusCode();
			return (string)JObject.Parse(await response.Content.ReadAsStringAsync())["AccessToken"];
		}

		/// <summary>A client logged in as the admin user of the initial data.</summary>
		public async Task<HttpClient> LoggedIn()
		{
			return Client(await LoginToken());
		}

		public static async Task<JToken> Json(HttpResponseMessage response)
		{
			string body = await response.Content.ReadAsStringAsync();
			Assert.True(response.StatusCode == HttpStatusCode.OK, response.StatusCode + ": " + body);
			return JToken.Parse(body);
		}

		public void Dispose()
		{
			Server.Dispose();
		}
	}

	[CollectionDefinition("api")]
	public class ApiCollection : Xunit.ICollectionFixture<ApiFixture>
	{
	}
}
