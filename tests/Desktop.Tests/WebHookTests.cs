using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using CALDARIO.LifeCheck;
using CALDARIO.LifeCheck.Models;
using Xunit;
using static Desktop.Tests.DesktopSession;

namespace Desktop.Tests
{
	public class WebHookTests
	{
		[Fact]
		public void AComponentAddedIsPostedToTheWebHookByTheProcessorThatTheProgramStartsAndMarkedSent()
		{
			int port = FreePort();
			using (var session = new DesktopSession())
			using (var listener = new HttpListener())
			{
				// a receiver on this machine, the hooks' root URL, this computer in the Web Hook Processors list and a hook on components added
				listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
				listener.Start();
				var posted = new ConcurrentQueue<string>();
				Task.Run(() =>
				{
					while (listener.IsListening)
					{
						try
						{
							var context = listener.GetContext();
							posted.Enqueue(context.Request.Url.AbsolutePath + " " + new StreamReader(context.Request.InputStream).ReadToEnd());
							context.Response.Close();
						}
						catch (Exception) { }
					}
				});
				GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.WebHookRootUrl, "http://127.0.0.1:" + port + "/", true);
				new WebHookProcessor(Environment.MachineName, "Desktop.Tests").Add();
				WebHookEventProcessor.RefreshProcessorState(); // the list has changed since an earlier session read it
				var hook = new WebHook("Added", "Components added") { Action = WebHookActionType.Add };
				hook.TriggerUrl = hook.CreateTriggerUrl();
				hook.Add();
				WebHookTrigger.RefreshWebHooks(); // an earlier session's components were added with no hooks held

				var main = session.Start();
				var hub = new Part(true) { PartNumber = "HUB-200", Description = "Wheel hub" };
				hub.Add();
				var stores = new Location(GlobalSettings.Instance.LoggedInUser.DepartmentId, "Stores");
				stores.Add();
				new Component(true) { PartId = hub.ID, PartNumber = "HUB-200", LifeCode = "WH1", LocationId = stores.Id }.Add(GlobalSettings.Instance.LoggedInUser);

				Assert.True(WaitFor(() => WebHookEvents.GetAll().Any(e => e.Status == WebHookEventStatus.Completed), 60));
				main.Close();
				string post = posted.Single();
				Assert.StartsWith("/component/added ", post);
				Assert.Contains("WH1", post);
			}
		}
	}
}
