/*
 * Shows audit records filtered by user, start date and three category check boxes, in a read-only
 * grid. The load handler fills the user list with a leading "<All>" entry, picks a start date and
 * then calls RefreshData. The Refresh button, and a purge dialog that closes with OK, call
 * RefreshData again. RefreshData reads the combo, date editor and check boxes each time, then
 * rebuilds the rows of udsAudit, which the grid displays. Export writes the grid to a spreadsheet
 * file the user chooses.
 */
using System;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using System.Collections.Generic;

namespace CALDARIO.LifeCheck
{
	public class FormAudit : ShadedForm
	{
		private Infragistics.Win.Misc.UltraButton bnOK;
		private Infragistics.Win.UltraWinGrid.UltraGrid udgAudit;
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
        /// <summary>
        /// Holds one row per Audit from the last RefreshData; its six columns are defined in
        /// InitializeComponent.
        /// </summary>
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udsAudit;
        private System.ComponentModel.IContainer components;
        private UltraComboEditor comboUsers;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteStartDate;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbParts;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbShowComponents;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbShowOther;
        private UltraButton bnRefresh;
        private UltraButton bnExport;
        private UltraButton bnPurge;

		public FormAudit()
		{
			InitializeComponent();

		}

		private void FormAudit_Load(object sender, System.EventArgs e)
		{
            Users users = Users.FindAll(0);

            // Index 0 holds a placeholder "<All>" entry. RefreshData relies on this position to
            // mean "no user filter".
            User u = new User(new Department(), "<All>", "<All>");
            users.Insert(0, u);

			// Selecting index 0 here makes the first load run with no user filter.
			comboUsers.BeginUpdate();
            comboUsers.DataSource = users;
			comboUsers.DisplayMember = "Login";
			comboUsers.ValueMember = "Id";
            comboUsers.SelectedIndex = 0;
			comboUsers.EndUpdate();

            // The date editor is bound to the AuditStartDate setting, and the designer also sets
            // it to 2010-01-01. When that value is still showing, start 30 days back instead
            // (opened on 31 March, it shows 1 March). The binding updates on property change, so
            // this value is written back to the setting.
            if (this.dteStartDate.DateTime.Date == new DateTime(2010, 1, 1))
                this.dteStartDate.DateTime = DateTime.Today.AddDays(-30);

			// Runs last so the query sees the combo selection and the adjusted start date set
			// above.
			RefreshData();
		}

        private void RefreshData()
        {
            // The placeholder at index 0 is sent as null, never as its User object.
            User searchUser = comboUsers.SelectedIndex <= 0 ? null : (User)comboUsers.SelectedItem.ListObject;

            // The flags go in the order parts, components, other; InitializeComponent sets all
            // three check boxes to checked.
            Audits audits = Audits.GetAll(dteStartDate.DateTime, searchUser,
                cbParts.Checked,
                cbShowComponents.Checked, cbShowOther.Checked);
            // The grid is detached while rows are rebuilt and only rebound after the loop.
            udsAudit.Rows.Clear();
            udgAudit.DataSource = null;
            foreach (Audit audit in audits)
            {
                UltraDataRow udr = udsAudit.Rows.Add();
                // The row keeps the Audit object it was built from.
                udr.Tag = audit;

                string fullPartnumber = audit.Partnumber;
                // A life code is appended in brackets: part "123" with life code "A7" shows as
                // "123 [A7]". An empty life code leaves the part number alone.
                if (audit.Lifecode != "")
                    fullPartnumber = fullPartnumber + " [" + audit.Lifecode + "]";

                // These keys must match the UltraDataColumn names added to udsAudit in
                // InitializeComponent, or the values have no column to go into.
                udr["Department"] = audit.DepartmentName;
                udr["User"] = audit.UserLogin;
                // The Date column is typed DateTime, so the grid can sort and filter it as a date
                // rather than as text.
                udr["Date"] = audit.DateOfAction;
                udr["Item"] = fullPartnumber;
                udr["Action"] = Audit.AuditActionAsString(audit.Action);
                udr["Comments"] = audit.Comments;
                switch (audit.Action)
                {
                    case Audit.AuditAction.AddLife:
                        udr["Date"] = audit.DateOfAction;
                        break;
                    case Audit.AuditAction.DeleteLife:
                        udr["Date"] = audit.DateOfAction;
                        break;
                    case Audit.AuditAction.ReconfigLife:
                        udr["Date"] = audit.DateOfAction;
                        break;
                    default:
                        break;
                }
            } // foreach

            udgAudit.DataSource = udsAudit;
        }

        private void bnSearch_Click(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void bnExport_Click(object sender, EventArgs e)
        {
            // This counts the data source rows, so it is nonzero even when the grid's row filter
            // hides every row.
            if (udsAudit.Rows.Count == 0)
            {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }

            // The file name is only a default; the filter text comes from the resources.
            SaveFileDialog fd = new SaveFileDialog();
            fd.FileName = "lifecheck_audit.xlsx";
            fd.Filter = CALDARIO.LifeCheck.Properties.Resources.MicrosoftExcelSpecification;
            if (fd.ShowDialog(this) == DialogResult.OK)
            {
                UltraGridExcelExporter e1 = new UltraGridExcelExporter();
                // The grid is exported as laid out on screen, not the raw data source.
                e1.Export(udgAudit, fd.FileName);
                // Shown only after Export returns, so an exception during export skips this
                // message.
                MessageBox.Show(CALDARIO.LifeCheck.Properties.Resources.DataExported, CALDARIO.LifeCheck.Properties.Resources.Success);
            }
        }

        private void bnPurge_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so this handler waits until it closes.
            FormAuditPurge fp = new FormAuditPurge();
            // The list is reloaded only when the purge dialog closes with OK.
            if (fp.ShowDialog() == DialogResult.OK)
                RefreshData();
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// The components container owns udsAudit and ultraGridExcelExporter1, which were created
		/// with it, so disposing it releases them.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the grid's six-column band. VisiblePosition sets the on-screen order to
		/// Department, User, Date, Action, Item, Comments, which differs from the order the columns
		/// are added. The grid allows no add, edit or delete, but does allow row filtering. bnOK
		/// returns DialogResult.OK and is the AcceptButton, so pressing Enter closes the form. The
		/// date editor is bound to the AuditStartDate setting before its Value is assigned.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            this.bnOK = new Infragistics.Win.Misc.UltraButton();
            this.udgAudit = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.udsAudit = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Department");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Action");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Item");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Comments");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("User");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(11249532);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Department");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("User");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Date");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Action");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Item");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Comments");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
            this.comboUsers = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cbParts = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbShowComponents = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbShowOther = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.bnRefresh = new Infragistics.Win.Misc.UltraButton();
            this.bnExport = new Infragistics.Win.Misc.UltraButton();
            this.dteStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.bnPurge = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.udgAudit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsAudit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbParts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowComponents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowOther)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteStartDate)).BeginInit();
            this.SuspendLayout();
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance29.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnOK.Appearance = appearance29;
            this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOK.Location = new System.Drawing.Point(719, 549);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(90, 28);
            this.bnOK.TabIndex = 39;
            this.bnOK.Text = "&Close";
            // 
            // udgAudit
            // 
            this.udgAudit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.udgAudit.DataSource = this.udsAudit;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.udgAudit.DisplayLayout.Appearance = appearance1;
            this.udgAudit.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.CardSettings.AutoFit = true;
            ultraGridBand1.CardSettings.LabelWidth = 100;
            ultraGridColumn1.Header.Editor = null;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 82;
            ultraGridColumn3.Header.Editor = null;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 68;
            ultraGridColumn5.Header.Editor = null;
            ultraGridColumn5.Header.VisiblePosition = 3;
            ultraGridColumn5.Width = 207;
            ultraGridColumn7.Header.Editor = null;
            ultraGridColumn7.Header.VisiblePosition = 4;
            ultraGridColumn7.Width = 174;
            ultraGridColumn9.Header.Editor = null;
            ultraGridColumn9.Header.VisiblePosition = 5;
            ultraGridColumn9.Width = 176;
            ultraGridColumn11.Header.Editor = null;
            ultraGridColumn11.Header.VisiblePosition = 1;
            ultraGridColumn11.Width = 88;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn3,
            ultraGridColumn5,
            ultraGridColumn7,
            ultraGridColumn9,
            ultraGridColumn11});
            this.udgAudit.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.udgAudit.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.udgAudit.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.udgAudit.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.udgAudit.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.udgAudit.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.udgAudit.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.udgAudit.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.udgAudit.DisplayLayout.MaxColScrollRegions = 1;
            this.udgAudit.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.udgAudit.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.udgAudit.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.udgAudit.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.udgAudit.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.udgAudit.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.udgAudit.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.udgAudit.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.udgAudit.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.udgAudit.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.udgAudit.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.udgAudit.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.udgAudit.DisplayLayout.Override.CellAppearance = appearance8;
            this.udgAudit.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.udgAudit.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.udgAudit.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.udgAudit.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.udgAudit.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.udgAudit.DisplayLayout.Override.RowAppearance = appearance11;
            this.udgAudit.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.udgAudit.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.udgAudit.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.udgAudit.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.udgAudit.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.udgAudit.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Administrator";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "User";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.udgAudit.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1});
            this.udgAudit.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.udgAudit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udgAudit.Location = new System.Drawing.Point(12, 79);
            this.udgAudit.Name = "udgAudit";
            this.udgAudit.Size = new System.Drawing.Size(797, 464);
            this.udgAudit.TabIndex = 41;
            // 
            // udsAudit
            // 
            this.udsAudit.AllowAdd = false;
            this.udsAudit.AllowDelete = false;
            ultraDataColumn2.DataType = typeof(System.DateTime);
            this.udsAudit.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn6,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5});
            // 
            // comboUsers
            // 
            this.comboUsers.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboUsers.Location = new System.Drawing.Point(88, 16);
            this.comboUsers.Name = "comboUsers";
            this.comboUsers.Size = new System.Drawing.Size(185, 21);
            this.comboUsers.TabIndex = 43;
            // 
            // ultraLabel1
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance13;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 20);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel1.TabIndex = 42;
            this.ultraLabel1.Text = "User:";
            // 
            // ultraLabel2
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance14;
            this.ultraLabel2.Location = new System.Drawing.Point(305, 20);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel2.TabIndex = 44;
            this.ultraLabel2.Text = "Since Date :";
            // 
            // cbParts
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.cbParts.Appearance = appearance15;
            this.cbParts.AutoSize = true;
            this.cbParts.BackColor = System.Drawing.Color.Transparent;
            this.cbParts.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbParts.Checked = true;
            this.cbParts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbParts.Location = new System.Drawing.Point(12, 49);
            this.cbParts.Name = "cbParts";
            this.cbParts.Size = new System.Drawing.Size(79, 17);
            this.cbParts.TabIndex = 46;
            this.cbParts.Text = "Show Parts";
            // 
            // cbShowComponents
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            this.cbShowComponents.Appearance = appearance16;
            this.cbShowComponents.AutoSize = true;
            this.cbShowComponents.BackColor = System.Drawing.Color.Transparent;
            this.cbShowComponents.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbShowComponents.Checked = true;
            this.cbShowComponents.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowComponents.Location = new System.Drawing.Point(115, 49);
            this.cbShowComponents.Name = "cbShowComponents";
            this.cbShowComponents.Size = new System.Drawing.Size(117, 17);
            this.cbShowComponents.TabIndex = 47;
            this.cbShowComponents.Text = "Show Components";
            // 
            // cbShowOther
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            this.cbShowOther.Appearance = appearance17;
            this.cbShowOther.AutoSize = true;
            this.cbShowOther.BackColor = System.Drawing.Color.Transparent;
            this.cbShowOther.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbShowOther.Checked = true;
            this.cbShowOther.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowOther.Location = new System.Drawing.Point(254, 49);
            this.cbShowOther.Name = "cbShowOther";
            this.cbShowOther.Size = new System.Drawing.Size(81, 17);
            this.cbShowOther.TabIndex = 48;
            this.cbShowOther.Text = "Show Other";
            // 
            // bnRefresh
            // 
            this.bnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance18.Image = global::CALDARIO.LifeCheck.Properties.Resources.Refresh;
            this.bnRefresh.Appearance = appearance18;
            this.bnRefresh.Location = new System.Drawing.Point(719, 20);
            this.bnRefresh.Name = "bnRefresh";
            this.bnRefresh.Size = new System.Drawing.Size(90, 30);
            this.bnRefresh.TabIndex = 49;
            this.bnRefresh.Text = "Refresh";
            this.bnRefresh.Click += new System.EventHandler(this.bnSearch_Click);
            // 
            // bnExport
            // 
            this.bnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance19.Image = global::CALDARIO.LifeCheck.Properties.Resources.export_16;
            this.bnExport.Appearance = appearance19;
            this.bnExport.Location = new System.Drawing.Point(12, 549);
            this.bnExport.Name = "bnExport";
            this.bnExport.Size = new System.Drawing.Size(90, 28);
            this.bnExport.TabIndex = 50;
            this.bnExport.Text = "&Export...";
            this.bnExport.Click += new System.EventHandler(this.bnExport_Click);
            // 
            // dteStartDate
            // 
            this.dteStartDate.DataBindings.Add(new System.Windows.Forms.Binding("DateTime", global::CALDARIO.LifeCheck.Properties.Settings.Default, "AuditStartDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dteStartDate.DateTime = global::CALDARIO.LifeCheck.Properties.Settings.Default.AuditStartDate;
            this.dteStartDate.Location = new System.Drawing.Point(381, 16);
            this.dteStartDate.Name = "dteStartDate";
            this.dteStartDate.Size = new System.Drawing.Size(94, 21);
            this.dteStartDate.TabIndex = 45;
            this.dteStartDate.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            // 
            // bnPurge
            // 
            this.bnPurge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance28.Image = global::CALDARIO.LifeCheck.Properties.Resources.purge_32;
            this.bnPurge.Appearance = appearance28;
            this.bnPurge.Location = new System.Drawing.Point(108, 549);
            this.bnPurge.Name = "bnPurge";
            this.bnPurge.Size = new System.Drawing.Size(90, 28);
            this.bnPurge.TabIndex = 51;
            this.bnPurge.Text = "&Purge...";
            this.bnPurge.Click += new System.EventHandler(this.bnPurge_Click);
            // 
            // FormAudit
            // 
            this.AcceptButton = this.bnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(821, 589);
            this.Controls.Add(this.bnPurge);
            this.Controls.Add(this.bnExport);
            this.Controls.Add(this.bnRefresh);
            this.Controls.Add(this.cbShowOther);
            this.Controls.Add(this.cbShowComponents);
            this.Controls.Add(this.cbParts);
            this.Controls.Add(this.dteStartDate);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.comboUsers);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.udgAudit);
            this.Controls.Add(this.bnOK);
            this.Name = "FormAudit";
            this.Text = "Audit";
            this.Load += new System.EventHandler(this.FormAudit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.udgAudit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsAudit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbParts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowComponents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowOther)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteStartDate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

    }
}
