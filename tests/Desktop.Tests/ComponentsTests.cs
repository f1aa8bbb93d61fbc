using System;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.LifeCheck;
using Infragistics.Win.UltraWinTabControl;
using Xunit;
using static Desktop.Tests.DesktopSession;

namespace Desktop.Tests
{
	/// <summary>Components found, noted, edited, moved and built, through the desktop program's own forms.</summary>
	public class ComponentsTests
	{
		/// <summary>Part BRK-200 with components B1 and B2 in the location Stores of the user's department.</summary>
		static Component[] Brakes(out Location store)
		{
			store = new Location(GlobalSettings.Instance.LoggedInUser.DepartmentId, "Stores", true);
			store.Add();
			var part = new Part(true) { PartNumber = "BRK-200", Description = "Brake caliper" };
			part.Add();
			var location = store;
			return new[] { "B1", "B2" }.Select(code =>
			{
				var c = new Component(true) { PartId = part.ID, PartNumber = part.PartNumber, LifeCode = code, LocationId = location.Id };
				c.Add(GlobalSettings.Instance.LoggedInUser);
				return c;
			}).ToArray();
		}

		/// <summary>
		/// Shows a component's properties; fill runs once the form is up (posted, so that the dialogs it opens are
		/// answered), and the form is closed after it if it is still open.
		/// </summary>
		static void Properties(DesktopSession session, Component component, Action<FormComponentProperties, UltraTabControl> fill)
		{
			session.Answer<FormComponentProperties>(form => form.BeginInvoke((Action)(() =>
			{
				try { fill(form, Find<UltraTabControl>(form, "ultraTabControl1")); }
				finally { if (form.Visible) form.Close(); }
			})));
			new FormComponentProperties(component).ShowDialog();
		}

		[Fact]
		public void DatabaseFindByPartNumberListsThePartsComponents()
		{
			using (var session = new DesktopSession())
			{
				Brakes(out _);
				var relocate = session.Start().DisplayPanel("Relocate");
				ComponentTree found = null;
				session.Answer<FormFindComponents>(find =>
				{
					Find<TextBox>(find, "tbSearchString").Text = "BRK-200";
					Find<RadioButton>(find, "rdFindByName").Checked = true;
					Find<Button>(find, "bnFind").PerformClick();
					found = Find<ComponentTree>(find, "tvComponents");
					find.Close();
				});
				Find<Button>(relocate, "bnDatabaseFind").PerformClick();

				Assert.Equal(new[] { "B1", "B2" }, found.Nodes.Select(n => ((Component)n.Tag).LifeCode).OrderBy(c => c));
			}
		}

		[Fact]
		public void ComponentPropertiesAddANoteAndADocument()
		{
			using (var session = new DesktopSession())
			{
				var brake = Brakes(out _)[0];
				session.Start();
				Properties(session, brake, (form, tabs) =>
				{
					tabs.SelectedTab = tabs.Tabs["Notes"];
					session.Answer<FormAddNote>(note =>
					{
						Find<RichTextBox>(note, "rtbNote").Text = "Pads changed";
						Find<Button>(note, "bnOK").PerformClick();
					});
					Find<Button>(form, "bnAddNote").PerformClick();
					tabs.SelectedTab = tabs.Tabs["Documents"];
					session.Answer<FormSingleInput>(link =>
					{
						All(link).OfType<TextBox>().Single().Text = "http://127.0.0.1/brake.pdf";
						((Button)link.AcceptButton).PerformClick();
					});
					All(form).OfType<Button>().Single(b => b.Text == "Add Link...").PerformClick();
					Assert.Equal(1, Find<ListView>(form, "lvDocuments").Items.Count);
				});

				Assert.Equal("Pads changed", NoteList.GetNotes(Note.OWNER.Component, brake.Id).Single().Text);
				Assert.Equal("http://127.0.0.1/brake.pdf", DocumentList.GetDocuments(Document.OWNER.Component, brake.Id).Single().FileName);
				Assert.Empty(session.Dialogs);
			}
		}

		[Fact]
		public void ComponentPropertiesSaveBatchBarcodeAndNotes()
		{
			using (var session = new DesktopSession())
			{
				var brake = Brakes(out _)[1];
				session.Start();
				// the component as Database Find lists it
				var found = ComponentList.GetAllMatches("BRK-200", "B2", ComponentList.MatchOn.PartNumber, false).Single();
				Properties(session, found, (form, tabs) =>
				{
					Find<TextBox>(form, "tbBatchNumber").Text = "BATCH-7";
					Find<TextBox>(form, "tbBarcode").Text = "BC-0001";
					Find<TextBox>(form, "tbAdditionalInformation").Text = "Checked ok";
					Find<Button>(form, "bnOk").PerformClick();
				});

				var saved = Component.Find(brake.Id);
				Assert.Equal(new[] { "BATCH-7", "BC-0001", "Checked ok" }, new[] { saved.BatchNumber, saved.Barcode, saved.FreeNotes });
				Assert.Empty(session.Dialogs);
			}
		}
	}
}
