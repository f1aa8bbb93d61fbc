/*
 * Exports one chassis, a Location, with everything attached to it into a single XML file, and can
 * then delete it from the database. Load fills the chassis and template combos. Picking a chassis
 * proposes a file name, and a non-empty name enables Export. bnOk_Click creates a fresh XDocument,
 * captures the chosen chassis and starts the background worker. DoWork builds details, history,
 * the component tree (walked recursively by AddExportedComponent) and optionally a template with
 * its parts and part classes. ProgressChanged drives the bar and label, and RunWorkerCompleted
 * saves the document and decides whether the delete may run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
	public class FormExportChassis : ShadedForm
	{
		private Infragistics.Win.Misc.UltraLabel lblContainer;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboChassis;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private TextBox tbFileName;
		private Infragistics.Win.Misc.UltraButton bnSelectFile;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private CheckBox cbDeleteChassis;
		private Infragistics.Win.Misc.UltraButton bnCancel;
		private Infragistics.Win.Misc.UltraButton bnOk;
		private SaveFileDialog saveFileDialog1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;

		/// <summary>
		/// Part numbers already written under the parts element in the current export, so a part
		/// shared by several components or template parts is written once; DoWork recreates it at
		/// the start of each run.
		/// </summary>
		private List<string> _listParts;
		/// <summary>
		/// Created per run in bnOk_Click, filled by DoWork and saved by RunWorkerCompleted.
		/// </summary>
		private XDocument _xDocument;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private CheckBox cbExportChassisTemplate;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboChassisTemplate;
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pbExport;
		private BackgroundWorker backgroundWorker1;
		private Infragistics.Win.Misc.UltraLabel lblProgress;
		/// <summary>
		/// Running value passed to ReportProgress; it rises once per exported component, including
		/// sub components, then restarts at zero and rises once per template part.
		/// </summary>
		private int _progressValue;
		/// <summary>
		/// Captured on the UI thread in bnOk_Click, so DoWork and the later delete act on the same
		/// chassis even if the combo selection changes meanwhile.
		/// </summary>
		private Location _exportChassis;

		/// <summary>
		///		Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormExportChassis()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void FormExportChassis_Load(object sender, EventArgs e)
		{
			this.Text = "Export " + GlobalSettings.Instance.PrimaryContainerName + " Passport";
			lblContainer.Text = GlobalSettings.Instance.PrimaryContainerName + " to Export :";

			// The chassis list is bounded by two dates from application settings; the before date
			// is stored as a string and converted here.
			LocationList chassisList = LocationList.GetChassis(
				Properties.Settings.Default.ChassisStartDate,
				Properties.Settings.Default.ChassisBeforeDate.StringToDate(),
				false,
				null,
				0,
				false);

			this.comboChassis.DataSource = chassisList;
			this.comboChassis.DisplayMember = "Name";
			this.comboChassis.ValueMember = "ID";
			// With an empty list nothing is selected, so no file name is proposed and Export stays
			// disabled until a name is typed or chosen.
			if (chassisList.Count != 0)
			{
				this.comboChassis.SelectedIndex = 0;
			}

			BuildTemplates templates = BuildTemplates.GetAll(BuildTemplate.TemplateType.Chassis, false);
			comboChassisTemplate.DataSource = templates;
			comboChassisTemplate.DisplayMember = "Name";
			comboChassisTemplate.ValueMember = "ID";
			if(templates.Count != 0)
			{
				comboChassisTemplate.SelectedIndex = 0;
			}
		}

		private void bnSelectFile_Click(object sender, EventArgs e)
		{
			if(saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				this.tbFileName.Text = saveFileDialog1.FileName;
			}
		}

		private void tbFileName_TextChanged(object sender, EventArgs e)
		{
			// Only emptiness is checked here; a bad path surfaces as a save failure after the
			// export has run.
			this.bnOk.Enabled = (this.tbFileName.Text != "");
		}

		private void comboChassis_SelectionChanged(object sender, EventArgs e)
		{
			// Proposes ExportFolder plus the chassis name with ".xml", e.g. a chassis named C12
			// gives ...\C12.xml, replacing any name entered earlier.
			this.tbFileName.Text = Path.Combine(Properties.Settings.Default.ExportFolder, ((Location)this.comboChassis.SelectedItem.ListObject).Name + ".xml");
		}

		private void cbExportChassisTemplate_CheckedChanged(object sender, EventArgs e)
		{
			// Only enables the combo; DoWork reads the checkbox itself to decide whether the
			// template is exported.
			this.comboChassisTemplate.Enabled = (sender as CheckBox).Checked;
		}

		private void bnOk_Click(object sender, EventArgs e)
		{
			// A second click during an export is ignored, since RunWorkerAsync on a busy
			// BackgroundWorker throws.
			if(this.backgroundWorker1.IsBusy)
			{
				return;
			}
			if(File.Exists(this.tbFileName.Text))
			{
				if(MessageBox.Show(
					"The specified output file exists, do you want to over-write this file?",
					"File Exists",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question) == DialogResult.No)
				{
					return;
				}
			}
			// An XDocument holds one root element, so each run needs a new document rather than
			// adding a second root to the last one.
			this._xDocument = new XDocument();
			this._xDocument.Declaration = new XDeclaration("1.0", "utf-8", "");

			this._exportChassis = (Location)this.comboChassis.SelectedItem.ListObject;
			this.backgroundWorker1.RunWorkerAsync();
		}

		/// <summary>
		/// Writes one component under the given parent element, then its checks, calibrations,
		/// notes, documents and history. It recurses into sub components with its own element as
		/// their parent, then adds its part once. Checks, calibrations, notes and documents each
		/// have their own catch, so a failure there is reported and the component still gets its
		/// remaining sections. History, sub component lookup and recursion have no catch here, so
		/// their exceptions reach DoWork's component loop and stop the remaining components.
		/// </summary>
		private void AddExportedComponent(XElement xMainElement, XElement xPartsElement, XElement xComponentsElement, Location chassis, Component component)
		{
			XElement xComponentElement = component.ToXML(xComponentsElement);

			// Counts this component before its children, so a component with two sub components
			// reports three steps in walk order.
			this.backgroundWorker1.ReportProgress(++_progressValue);

			CheckNameList allCheckNames = CheckNameList.GetAll();

			XElement xComponentChecks = new XElement("checks");
			xComponentElement.Add(xComponentChecks);
			try
			{
				foreach(CheckName name  in allCheckNames)
				{
					CheckValue chkValue = name.GetValue(component);
					// Checks whose LifeNew is zero get no element. An exception ends the loop but
					// keeps the check elements already added.
					if(chkValue.LifeNew == 0)
					{
						continue;
					}
					XElement xChkElement = new XElement("check");
					xComponentChecks.Add(xChkElement);

					xChkElement.SetAttributeValue("Name", name.Name);
					chkValue.ExportToXml(xChkElement);
				}
			}
			catch(Exception ex)
			{
				// Progress 0 leaves the bar as it is and only replaces the label text.
				this.backgroundWorker1.ReportProgress(0, "An exception occured while exporting the " + GlobalSettings.Instance.PrimaryContainerName + " (Checks). The error was " + ex.Message);
			}

			XElement xComponentCalibrations = new XElement("calibrations");
			xComponentElement.Add(xComponentCalibrations);
			CalibrationList calList = CalibrationList.GetPartCalibrations(component.PartId);
			try
			{
				foreach( Calibration calibration in calList)
				{
					XElement xCalElement = new XElement("calibration");
					xComponentCalibrations.Add(xCalElement);
					PartCalibration limits = calibration.GetLimits( component);
					xCalElement.SetAttributeValue("name", calibration.Name);
					xCalElement.SetAttributeValue("units", calibration.DisplayUnits);
					// The minimum and maximum attributes are written only for limits that are set,
					// so either may be absent.
					if(limits.MinimumSet)
					{
						xCalElement.SetAttributeValue("minimum", limits.Minimum);
					}
					if(limits.MaximumSet)
					{
						xCalElement.SetAttributeValue("maximum", limits.Maximum);
					}

					CalibrationValueList values = CalibrationValueList.GetAll( calibration.Id, component.Id, false);
					values.ExportToXML(xCalElement);
				}
			}
			catch(Exception ex)
			{
				this.backgroundWorker1.ReportProgress(0, "An exception occured while exporting the " + GlobalSettings.Instance.PrimaryContainerName + " (Calibrations). The error was " + ex.Message);
			}

			try
			{
				NoteList notes = NoteList.GetNotes( Note.OWNER.COMPONENT, component.Id, 0);
				notes.ToXml(xComponentElement);
			}
			catch(Exception ex)
			{
				this.backgroundWorker1.ReportProgress(0, "An exception occured while exporting the " + GlobalSettings.Instance.PrimaryContainerName + " (Notes). The error was " + ex.Message);
			}
			try
			{
				DocumentList docs = DocumentList.GetDocuments(Document.OWNER.COMPONENT, component.Id);
				docs.ToXml(xComponentElement);
			}
			catch(Exception ex)
			{
				this.backgroundWorker1.ReportProgress(0, "An exception occured while exporting the " + GlobalSettings.Instance.PrimaryContainerName + " (Notes). The error was " + ex.Message);
			}
			ComponentHistoryList history = new ComponentHistoryList();
			history.PopulateForComponent(component.Id);
			history.ExportToXML(xComponentElement);

			// Add any sub components
			ComponentList components = ComponentList.GetAll(null,component.Id,chassis,0,false,false,null,-1);
			foreach(Component child in components)
			{
				AddExportedComponent(xMainElement, xPartsElement, xComponentElement, chassis, child);
			}

			// Runs after the children, so a sub component's part is written before its parent's;
			// part numbers already in _listParts are skipped.
			if (!_listParts.Contains(component.PartNumber))
			{
				component.Part.ToXml(xPartsElement);
				_listParts.Add(component.PartNumber);
			}
		}

		/// <summary>
		/// Runs on the worker thread and reads the combo and checkbox state directly. Any failure
		/// is reported to the label, so RunWorkerCompleted still saves whatever was built.
		/// </summary>
		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			_progressValue = 0;
			Location chassis = this._exportChassis;
			ChassisDetails details = chassis.ChassisDetails;

			this._listParts = new List<string>();
			// Part class ids already written in this run, the class counterpart of _listParts.
			List<int> listPartClasses = new List<int>();
			XElement xMainElement = new XElement("lifecheckchassis");
			this._xDocument.Add(xMainElement);

			XElement xPartsElement = new XElement("parts");
			xMainElement.Add(xPartsElement);
			XElement xPartClasssElement = new XElement("partclasses");
			xMainElement.Add(xPartClasssElement);
			try
			{
				this.backgroundWorker1.ReportProgress(0, "Exporting Chassis Details...");
				details.ExportToXml(xMainElement, chassis.Guid);

				ChassisHistoryList historys = ChassisHistoryList.PopulateToExport(chassis);

				this.backgroundWorker1.ReportProgress(0, string.Format("Exporting {0} {1} History Records...", historys.Count, GlobalSettings.Instance.PrimaryContainerName));
				historys.ToXml(xMainElement);

				int iExportComponentCount = chassis.ComponentCount();

				ComponentList components = ComponentList.GetAll(null,0,chassis,0,false,false,null,-1);
 
				XElement xComponentsElement = new XElement("components");
				xMainElement.Add(xComponentsElement);

				// A negative value carries a new maximum: ProgressChanged zeroes the bar and sets
				// Maximum to its absolute value, e.g. -40 gives a bar from 0 to 40.
				backgroundWorker1.ReportProgress(-iExportComponentCount, string.Format("Exporting {0} Components...", iExportComponentCount));
				// A failure inside the component walk stops the remaining components but still
				// lets the template section run; setting e.Result marks the export as incomplete.
				try
				{
					foreach(Component component in components)
					{
						AddExportedComponent(xMainElement, xPartsElement, xComponentsElement, chassis, component);

					}
				}
				catch(Exception ex)
				{
					this.backgroundWorker1.ReportProgress(0, "An exception occured while exporting the " + GlobalSettings.Instance.PrimaryContainerName + " (Components) the error was " + ex.Message);
					e.Result = ex;
				}

				// Chassis templates
				if(this.cbExportChassisTemplate.Checked)
				{
					this.backgroundWorker1.ReportProgress(0, "Exporting " + GlobalSettings.Instance.PrimaryContainerName + " Template...");
					BuildTemplate template = this.comboChassisTemplate.SelectedItem.ListObject as BuildTemplate;
					template.ToXML(xMainElement);

					BuildTemplateParts templateParts = BuildTemplateParts.GetAllForTemplate(template);
					backgroundWorker1.ReportProgress(
						-templateParts.Count,
						string.Format("Exporting {0} Template Parts...", templateParts.Count));
					
					// Restarts the count for the template parts, matching the new maximum just
					// reported.
					this._progressValue = 0;
					foreach( BuildTemplatePart part in templateParts)
					{
						// A template part names a specific part or, when PartId is zero, a part
						// class. Parts share _listParts with the components, so a part already
						// written for a component is not repeated. A part with both ids zero
						// writes nothing but is still counted.
						if( part.PartId != 0)
						{
							if (!_listParts.Contains(part.Part.PartNumber))
							{
								part.Part.ToXml(xPartsElement);
								_listParts.Add(part.Part.PartNumber);
							}
						}
						else if( part.PartClassId != 0)
						{
							if( !listPartClasses.Contains(part.PartClassId))
							{
								// Export part class
								XElement xMaterialClassElement = new XElement("PartClass");
								xPartClasssElement.Add(xMaterialClassElement);
								xMaterialClassElement.SetAttributeValue("name", part.PartClass.FullName);
								listPartClasses.Add(part.PartClassId);
							}
						}
						backgroundWorker1.ReportProgress(++_progressValue);
					}
				}
			}
			catch(Exception ex)
			{
				this.backgroundWorker1.ReportProgress(0, "An exception occured while exporting the " + GlobalSettings.Instance.PrimaryContainerName + " the error was " + ex.Message);
				e.Result = ex;
			}
		}

		private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// A negative value sets a new maximum and resets the bar; a positive value is clamped
			// to the maximum, e.g. maximum 40 and value 45 shows 40; zero leaves the bar
			// unchanged.
			if( e.ProgressPercentage < 0)
			{
				this.pbExport.Value = 0;
				this.pbExport.Maximum = Math.Abs(e.ProgressPercentage);
			}
			else if( e.ProgressPercentage > 0)
			{
				if (e.ProgressPercentage <= this.pbExport.Maximum)
				{
					this.pbExport.Value = e.ProgressPercentage;
				}
				else
				{
					this.pbExport.Value = this.pbExport.Maximum;
				}
			}
			// Only string states replace the label, so plain ReportProgress(n) calls keep the last
			// message.
			if(!string.IsNullOrEmpty(e.UserState as string))
			{
				this.lblProgress.Text = e.UserState as string;
			}
		}

		/// <summary>
		/// Runs on the UI thread after DoWork. The file is saved even if DoWork reported errors; a
		/// save failure or an incomplete export returns before any delete so the chassis is only
		/// deleted once the whole file is written.
		/// </summary>
		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				// Saving comes before the completeness check, so a partial export is still written
				// to disk.
				this._xDocument.Save(this.tbFileName.Text);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Failed to write the Export file to " + this.tbFileName.Text + ".  Reason: " + ex.Message, "Save Failed", MessageBoxButtons.OK);
				return;
			}
			// e.Error is set when DoWork throws past its own catches, and e.Result holds an
			// exception DoWork caught itself. Error is tested first because reading Result throws
			// when Error is set.
			if(e.Error != null || e.Result != null)
			{
				MessageBox.Show("The export to " + this.tbFileName.Text + " is incomplete. The " + GlobalSettings.Instance.PrimaryContainerName + " was not deleted.", "Export Incomplete");
				return;
			}
			// Deleting needs both the checkbox and a Yes answer; unchecked, the method only
			// confirms the export and returns.
			if(this.cbDeleteChassis.Checked)
			{
				if (MessageBox.Show(
					string.Format("The {0} was successfully exported to {1}.  To continue and delete the {2} and all associated records from the database click 'Yes' otherwise click 'No'",
					GlobalSettings.Instance.PrimaryContainerName, this.tbFileName.Text, GlobalSettings.Instance.PrimaryContainerName),
					Properties.Resources.ConfirmDelete,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Warning) == DialogResult.No)
				{
					return;
				}
			}
			else
			{
				MessageBox.Show("The " + GlobalSettings.Instance.PrimaryContainerName + " was successfully exported to " + this.tbFileName.Text + ".", "Exported");
				return;
			}

			try
			{
				// Reached only after a successful save, a complete export and the user's
				// confirmation.
				this._exportChassis.Delete();
			}
			catch(Exception ex)
			{
				MessageBox.Show("An exception occured while deleting the chassis the error was " + ex.Message, "Exception");
				return;
			}
			MessageBox.Show("Chassis and all related data has been deleted - Please restart LifeCheck to update all information.", "Deleted");
		}

		/// <summary>
		///		Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExportChassis));
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.lblContainer = new Infragistics.Win.Misc.UltraLabel();
			this.comboChassis = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.tbFileName = new System.Windows.Forms.TextBox();
			this.bnSelectFile = new Infragistics.Win.Misc.UltraButton();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.cbDeleteChassis = new System.Windows.Forms.CheckBox();
			this.bnCancel = new Infragistics.Win.Misc.UltraButton();
			this.bnOk = new Infragistics.Win.Misc.UltraButton();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.cbExportChassisTemplate = new System.Windows.Forms.CheckBox();
			this.comboChassisTemplate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.pbExport = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.lblProgress = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.comboChassis)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboChassisTemplate)).BeginInit();
			this.SuspendLayout();
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "xml";
			this.saveFileDialog1.Filter = "*.xml|Xml";
			// 
			// lblContainer
			// 
			appearance1.BackColor = System.Drawing.Color.Transparent;
			this.lblContainer.Appearance = appearance1;
			this.lblContainer.AutoSize = true;
			this.lblContainer.Location = new System.Drawing.Point(15, 17);
			this.lblContainer.Name = "lblContainer";
			this.lblContainer.Size = new System.Drawing.Size(108, 14);
			this.lblContainer.TabIndex = 25;
			this.lblContainer.Text = "Container to Export : ";
			// 
			// comboChassis
			// 
			this.comboChassis.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.comboChassis.Location = new System.Drawing.Point(129, 13);
			this.comboChassis.Name = "comboChassis";
			this.comboChassis.Size = new System.Drawing.Size(206, 21);
			this.comboChassis.TabIndex = 26;
			this.comboChassis.SelectionChanged += new System.EventHandler(this.comboChassis_SelectionChanged);
			// 
			// ultraLabel2
			// 
			appearance2.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel2.Appearance = appearance2;
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Location = new System.Drawing.Point(15, 49);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(77, 14);
			this.ultraLabel2.TabIndex = 27;
			this.ultraLabel2.Text = "Export to File : ";
			// 
			// tbFileName
			// 
			this.tbFileName.Location = new System.Drawing.Point(129, 41);
			this.tbFileName.Name = "tbFileName";
			this.tbFileName.Size = new System.Drawing.Size(346, 20);
			this.tbFileName.TabIndex = 28;
			this.tbFileName.TextChanged += new System.EventHandler(this.tbFileName_TextChanged);
			// 
			// bnSelectFile
			// 
			this.bnSelectFile.Location = new System.Drawing.Point(482, 103);
			this.bnSelectFile.Name = "bnSelectFile";
			this.bnSelectFile.Size = new System.Drawing.Size(27, 20);
			this.bnSelectFile.TabIndex = 29;
			this.bnSelectFile.Text = "...";
			this.bnSelectFile.Click += new System.EventHandler(this.bnSelectFile_Click);
			// 
			// ultraLabel3
			// 
			appearance3.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel3.Appearance = appearance3;
			this.ultraLabel3.Location = new System.Drawing.Point(11, 85);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(505, 52);
			this.ultraLabel3.TabIndex = 30;
			this.ultraLabel3.Text = resources.GetString("ultraLabel3.Text");
			// 
			// cbDeleteChassis
			// 
			this.cbDeleteChassis.AutoSize = true;
			this.cbDeleteChassis.Location = new System.Drawing.Point(28, 183);
			this.cbDeleteChassis.Name = "cbDeleteChassis";
			this.cbDeleteChassis.Size = new System.Drawing.Size(217, 17);
			this.cbDeleteChassis.TabIndex = 31;
			this.cbDeleteChassis.Text = "Delete all related records after the export";
			this.cbDeleteChassis.UseVisualStyleBackColor = true;
			// 
			// bnCancel
			// 
			this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
			this.bnCancel.Appearance = appearance4;
			this.bnCancel.CausesValidation = false;
			this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bnCancel.Location = new System.Drawing.Point(450, 376);
			this.bnCancel.Name = "bnCancel";
			this.bnCancel.Size = new System.Drawing.Size(75, 28);
			this.bnCancel.TabIndex = 33;
			this.bnCancel.Text = "&Close";
			// 
			// bnOk
			// 
			this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
			this.bnOk.Appearance = appearance5;
			this.bnOk.Enabled = false;
			this.bnOk.Location = new System.Drawing.Point(354, 376);
			this.bnOk.Name = "bnOk";
			this.bnOk.Size = new System.Drawing.Size(90, 28);
			this.bnOk.TabIndex = 32;
			this.bnOk.Text = "&Export";
			this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
			// 
			// ultraLabel1
			// 
			appearance6.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Appearance = appearance6;
			this.ultraLabel1.Location = new System.Drawing.Point(11, 139);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(525, 29);
			this.ultraLabel1.TabIndex = 34;
			this.ultraLabel1.Text = "If you intend to later re-import this Chassis, you MUST delete it from the databa" +
    "se prior to the re-import and as such we recommend that the box below is CHECKED" +
    ".";
			// 
			// ultraLabel4
			// 
			appearance7.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel4.Appearance = appearance7;
			this.ultraLabel4.Location = new System.Drawing.Point(11, 222);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(525, 29);
			this.ultraLabel4.TabIndex = 35;
			this.ultraLabel4.Text = "If this Chassis is to be imported into another LifeCheck database it is a good id" +
    "ea to also export the Chassis Template used to validate the Chassis";
			// 
			// cbExportChassisTemplate
			// 
			this.cbExportChassisTemplate.AutoSize = true;
			this.cbExportChassisTemplate.Checked = true;
			this.cbExportChassisTemplate.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbExportChassisTemplate.Location = new System.Drawing.Point(28, 266);
			this.cbExportChassisTemplate.Name = "cbExportChassisTemplate";
			this.cbExportChassisTemplate.Size = new System.Drawing.Size(142, 17);
			this.cbExportChassisTemplate.TabIndex = 36;
			this.cbExportChassisTemplate.Text = "Export Chassis Template";
			this.cbExportChassisTemplate.UseVisualStyleBackColor = true;
			this.cbExportChassisTemplate.CheckedChanged += new System.EventHandler(this.cbExportChassisTemplate_CheckedChanged);
			// 
			// comboChassisTemplate
			// 
			this.comboChassisTemplate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.comboChassisTemplate.Location = new System.Drawing.Point(210, 263);
			this.comboChassisTemplate.Name = "comboChassisTemplate";
			this.comboChassisTemplate.Size = new System.Drawing.Size(265, 21);
			this.comboChassisTemplate.TabIndex = 54;
			// 
			// pbExport
			// 
			this.pbExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pbExport.Location = new System.Drawing.Point(15, 301);
			this.pbExport.Name = "pbExport";
			this.pbExport.Size = new System.Drawing.Size(510, 23);
			this.pbExport.TabIndex = 55;
			this.pbExport.Text = "[Formatted]";
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.WorkerReportsProgress = true;
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
			this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			// 
			// lblProgress
			// 
			appearance8.BackColor = System.Drawing.Color.Transparent;
			this.lblProgress.Appearance = appearance8;
			this.lblProgress.Location = new System.Drawing.Point(12, 331);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new System.Drawing.Size(513, 39);
			this.lblProgress.TabIndex = 56;
			// 
			// FormExportChassis
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(537, 416);
			this.Controls.Add(this.lblProgress);
			this.Controls.Add(this.pbExport);
			this.Controls.Add(this.comboChassisTemplate);
			this.Controls.Add(this.cbExportChassisTemplate);
			this.Controls.Add(this.ultraLabel4);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.bnCancel);
			this.Controls.Add(this.bnOk);
			this.Controls.Add(this.cbDeleteChassis);
			this.Controls.Add(this.ultraLabel3);
			this.Controls.Add(this.bnSelectFile);
			this.Controls.Add(this.tbFileName);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.comboChassis);
			this.Controls.Add(this.lblContainer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormExportChassis";
			this.Text = "Export Container Passport";
			this.Load += new System.EventHandler(this.FormExportChassis_Load);
			((System.ComponentModel.ISupportInitialize)(this.comboChassis)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboChassisTemplate)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
