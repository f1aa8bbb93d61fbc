/*
 * Checks the mobileaccess test route, the login and the token checks through the shared
 * ApiFixture. The overview test compares the API's chassis count with the figure
 * DatabaseDataAccess reads directly. The refusal test covers a wrong password, no token, a
 * malformed token, and a valid token sent with a different instance-id header.
 */
using System.Net;
using System.Threading.Tasks;
using CALDARIO.LifeCheck.Database;
using Xunit;

namespace WebApi.Tests
{
	[Collection("api")]
	public class MobileAccessControllerTests
	{
		readonly ApiFixture _api;

		public MobileAccessControllerTests(ApiFixture api)
		{
			_api = api;
		}

		[Fact]
		public async Task TestRouteAnswers()
		{
			var response = await _api.Client().GetAsync("mobileaccess/test");

			Assert.Contains("ALIVE", (string)await ApiFixture.Json(response));
		}

		[Fact]
		public async Task LoginGivesATokenThatOverviewAccepts()
		{
			var client = await _api.LoggedIn();

			var overview = await ApiFixture.Json(await client.GetAsync("mobileaccess/overview"));

			Assert.Equal(new DatabaseDataAccess().GetOverviewStatistics().TotalChassis, (int)overview["TotalChassis"]);
			// Pinning the count to one also shows the data holds just the one chassis, not merely
			// that both sides agree.
			Assert.Equal(1, (int)overview["TotalChassis"]);
		}

		[Fact]
		public async Task LoginAndRoutesRefuseWrongCredentials()
		{
			var wrongPassword = await _api.Client().GetAsync("mobileaccess/login?encrypted=false&username=admin&password=wrong");
			var noToken = await _api.Client().GetAsync("mobileaccess/overview");
			var forgedToken = await _api.Client("a.b.c").GetAsync("mobileaccess/overview");
			var otherInstallation = _api.Client(await _api.LoginToken());
			// Remove comes first because Add on DefaultRequestHeaders appends rather than
			// replaces, which would send two instance-id values.
			otherInstallation.DefaultRequestHeaders.Remove("instance-id");
			otherInstallation.DefaultRequestHeaders.Add("instance-id", "ANOTHER-INSTALLATION");

			Assert.Equal(HttpStatusCode.Unauthorized, wrongPassword.StatusCode);
			Assert.Equal(HttpStatusCode.Unauthorized, noToken.StatusCode);
			Assert.Equal(HttpStatusCode.Unauthorized, forgedToken.StatusCode);
			Assert.Equal(HttpStatusCode.Unauthorized, (await otherInstallation.GetAsync("mobileaccess/overview")).StatusCode);
		}
	}
}
