using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.LifeCheck;
using Xunit;

namespace Desktop.Tests
{
	/// <summary>
	/// The desktop program as a test drives it: a database made by the setup wizard's own step on the SQL Server stand-in,
	/// the settings of an installation that has run the wizard, FormMain started behind the trial dialog ("Continue Trial")
	/// and the program's own auto-logon as admin. Modal dialogs are answered by the test's Answer calls, in order; the
	/// trial dialog is answered Continue Trial; any other dialog is recorded in Dialogs and closed.
	/// </summary>
	public sealed class DesktopSession : IDisposable
	{
		readonly string folder = Path.Combine(Path.GetTempPath(), "desktop-tests-" + Guid.NewGuid().ToString("N"));
		readonly Timer timer = new Timer { Interval = 250 };
		readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> answers = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
		readonly HashSet<Form> seen = new HashSet<Form>();

		public SqlServerStandIn.Server Server { get; }
		public FormMain Main { get; private set; }
		/// <summary>Dialogs no Answer took: type, caption and, for a message box, its text.</summary>
		public List<string> Dialogs { get; } = new List<string>();
		public ApplicationSettingsBase Settings { get; }

		public DesktopSession()
		{
			Server = new SqlServerStandIn.Server(folder);
			Server.Start(0);
			Settings = (ApplicationSettingsBase)typeof(FormMain).Assembly.GetType("CALDARIO.LifeCheck.Properties.Settings").GetProperty("Default").GetValue(null);
			Settings.Reset(); // the shipped defaults, not what an earlier session saved
			Settings["LifeCheckInitialised"] = true;
			Settings["DatabaseServer"] = "127.0.0.1," + Server.Port;
			Settings["DatabaseName"] = "LifeCheck";
			Settings["DatabaseTrustedConnection"] = false;
			Settings["DatabaseUser"] = "sa";
			Settings["DatabasePassword"] = "";
			Settings["InitialScreen"] = "Parts View";
			Settings["AutoLogon"] = true;
			Settings["AutoLogonUser"] = "admin";
			Settings["AutoLogonPwd"] = new SimpleAES().EncryptToString("LifeCheck1");

			var da = new LifeCheckDataAccess();
			da.ResetConnection("127.0.0.1," + Server.Port, "LifeCheck", false, false, "sa", "", "", "");
			Assert.Equal(0, new DatabaseDataAccess().CreateDatabase());
			da.ResetConnection("127.0.0.1," + Server.Port, "LifeCheck", false, false, "sa", "", "", "");
			da.DatabaseConnection.PrefixIdWithTable = true;
			GlobalSettings.Instance.ResetSettings();
			_ = GlobalSettings.Instance.LifeCheckSettings; // read now, as the program does at its start (it sets DetachedMode from this database)
			GlobalSettings.Instance.RefreshCachedTables();
			GlobalSettings.Instance.LoggedInUser = User.GetDetails("admin");

			timer.Tick += (s, e) => AnswerDialogs();
		}

		/// <summary>Starts FormMain, as Program.Main does, and waits until its first panel shows.</summary>
		public FormMain Start()
		{
			timer.Start();
			Main = new FormMain();
			Main.Show();
			WaitFor(() => Main.GetPanelBeingDisplayed() != null);
			return Main;
		}

		/// <summary>The next modal dialog of type T is handed to action (which fills it and presses its buttons).</summary>
		public void Answer<T>(Action<T> action) where T : Form
		{
			answers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => action((T)f)));
		}

		/// <summary>The next message box whose text contains text is answered with result; its text is kept in Dialogs.</summary>
		public void Answer(string text, DialogResult result)
		{
			answers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => MessageOf(f)?.Contains(text) == true, f =>
			{
				Dialogs.Add(Describe(f));
				f.DialogResult = result;
			}));
		}

		void AnswerDialogs()
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !seen.Contains(f)).ToList())
			{
				seen.Add(form);
				var answer = answers.FirstOrDefault(a => a.Key(form));
				if (answer.Key != null)
				{
					answers.Remove(answer);
					form.BeginInvoke(answer.Value, form); // after this tick, so that a dialog the answer opens is answered too
				}
				else if (form is RegistrationForm)
					form.AcceptButton.PerformClick();
				else
				{
					Dialogs.Add(Describe(form));
					form.Close();
				}
			}
		}

		/// <summary>The text of a message box, null for any other form.</summary>
		public static string MessageOf(Form form)
		{
			return form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form) as string;
		}

		static string Describe(Form form)
		{
			string message = MessageOf(form);
			return form.GetType().Name + ": " + form.Text + (message == null ? "" : ": " + message);
		}

		/// <summary>Runs action from a timer of its own, after the dialog's message loop has run on (a dialog that its
		/// handler closes is hidden by then; from a BeginInvoke it still shows).</summary>
		public static void Later(Action action)
		{
			var timer = new Timer { Interval = 300 };
			timer.Tick += (s, e) => { timer.Dispose(); action(); };
			timer.Start();
		}

		/// <summary>Runs the program's message loop until condition holds (30 seconds at most); false if it never did.</summary>
		public static bool WaitFor(Func<bool> condition, int seconds = 30)
		{
			var clock = Stopwatch.StartNew();
			while (!condition())
			{
				if (clock.Elapsed > TimeSpan.FromSeconds(seconds))
					return false;
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			return true;
		}

		/// <summary>Rows written to the named sheet of a new workbook in the temp folder; its path is returned.</summary>
		public static string WriteWorkbook(string sheetName, string[][] rows)
		{
			string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), sheetName + "-" + Guid.NewGuid().ToString("N") + ".xlsx");
			var book = new Infragistics.Documents.Excel.Workbook(Infragistics.Documents.Excel.WorkbookFormat.Excel2007);
			var sheet = book.Worksheets.Add(sheetName);
			for (int r = 0; r < rows.Length; r++)
				for (int c = 0; c < rows[r].Length; c++)
					sheet.Rows[r].Cells[c].Value = rows[r][c];
			book.Save(file);
			return file;
		}

		/// <summary>A loopback port free now, for a server a test starts.</summary>
		public static int FreePort()
		{
			var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			listener.Start();
			int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		public static IEnumerable<Control> All(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control d in All(c))
					yield return d;
			}
		}

		public static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
		{
			foreach (TreeNode n in nodes)
			{
				yield return n;
				foreach (TreeNode m in All(n.Nodes))
					yield return m;
			}
		}

		/// <summary>The control of type T named name in parent (a form or panel).</summary>
		public static T Find<T>(Control parent, string name) where T : Control
		{
			return All(parent).OfType<T>().Single(c => c.Name == name);
		}

		public void Dispose()
		{
			// closed as the user exits (FormMain's CloseAll stops what it started, the web hook processor among them)
			if (Main != null && !Main.IsDisposed)
				Main.Close();
			timer.Stop();
			timer.Dispose();
			Main?.Dispose();
			Server.Stop();
			try { Directory.Delete(folder, true); } catch (IOException) { }
			// The fonts and images the session dropped are finalized now, while this thread waits, and not beside the
			// next test's drawing (under Mono the test host has now and then aborted in libgdiplus freeing a font).
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}
	}
}
