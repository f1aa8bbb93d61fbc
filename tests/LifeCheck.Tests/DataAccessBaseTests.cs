using System.Linq;
using System.Windows.Forms;
using CALDARIO.DataAccess;
using Xunit;

namespace LifeCheck.Tests
{
	public class DataAccessBaseTests
	{
		/// <summary>
		/// IsSafeQuery tells the user why it refuses a query in a message box. The box is closed by
		/// a timer that ticks inside its modal loop, so the test does not wait for a click; the
		/// caption of the box is handed back.
		/// </summary>
		static bool IsSafeQueryClosingMessageBox(string sql, out string caption)
		{
			string shown = null;
			using (var timer = new Timer { Interval = 100 })
			{
				timer.Tick += (s, e) =>
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
					{
						shown = form.Text;
						form.Close();
					}
				};
				timer.Start();
				bool result = DataAccessBase.IsSafeQuery(sql);
				timer.Stop();
				caption = shown;
				return result;
			}
		}

		[Fact]
		public void IsSafeQuery_AllowsPlainSelect()
		{
			Assert.True(DataAccessBase.IsSafeQuery("SELECT part_number FROM Part WHERE part_id = 1"));
		}

		[Theory]
		[InlineData("UPDATE ipart SET ipart_number = 'x'")]
		[InlineData("SELECT ipart_id FROM ipart; SELECT 1")]
		[InlineData("SELECT user_login, user_password FROM teamuser")]
		public void IsSafeQuery_RefusesChangesChainedStatementsAndSensitiveColumns(string sql)
		{
			Assert.False(IsSafeQueryClosingMessageBox(sql, out string caption));
			Assert.Equal("Blocked SQL Command", caption);
		}

		[Fact]
		public void IsSafeQuery_RefusesEmptyQuery()
		{
			Assert.False(IsSafeQueryClosingMessageBox("  ", out string caption));
			Assert.Equal("Validation Error", caption);
		}
	}
}
