using System;
using System.Net.Http;
using System.Net.Http.Headers;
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
	/// with the installation's instance id set in the database.
	/// </summary>
	public sealed class ApiFixture : IDisposable
	{
		public const string InstanceId = "test-instance-id";
		public const string AccessToken = "test-mobile-access-token";
		public const string Login = "admin";
		public const string Password = "";

		public ApiFixture()
		{
			Database = new TestDatabase(14341);
			CALDARIO.LifeCheck.Web.WebDataAccess.ResetConnection(Database.ServerName, TestDatabase.Name, false, TestDatabase.User, TestDatabase.Password);
			new DatabaseDataAccess().SetSetting((int)LifeCheckSettings.LifeCheckSetting.MobileAccessKey, InstanceId);

			var configuration = new HttpConfiguration();
			WebApiConfig.Register(configuration);
			configuration.IncludeErrorDetailPolicy = IncludeErrorDetailPolicy.Always;
			configuration.EnsureInitialized();
			Server = new HttpServer(configuration);
		}

		public TestDatabase Database { get; }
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

		public string LoginToken()
		{
			var response = Client().GetAsync("mobileaccess/login?encrypted=false&username=" + Uri.EscapeDataString(Login) + "&password=" + Uri.EscapeDataString(Password)).Result;
			response.EnsureSuccessStatusCode();
			return (string)JObject.Parse(response.Content.ReadAsStringAsync().Result)["AccessToken"];
		}

		public static JToken Json(HttpResponseMessage response)
		{
			return JToken.Parse(response.Content.ReadAsStringAsync().Result);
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
