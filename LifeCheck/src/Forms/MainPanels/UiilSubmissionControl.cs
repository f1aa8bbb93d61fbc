/*
 * Shows UIIL submissions in a grid filtered by a since-date and a type, and lets the user
 * generate, view, submit or delete them. Load, both filters, the refresh button, an OK from the
 * report dialog, a delete and a successful submit all call PopulateSubmissionList, which clears
 * and rebuilds the data source rows. Each row added there keeps its UiilSubmission in Tag.
 * InitializeRow reads it from the row being drawn, and the context menu and action handlers read
 * it from the first selected row. The _initialised flag keeps value changes made during
 * construction from triggering loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using CALDARIO.LifeCheck.Properties;
using CALDARIOCommon;

namespace CALDARIO.LifeCheck.Forms.MainPanels
{
    public class UiilSubmissionControl : LifeCheckMainPanel
    {
        /// <summary>
        /// False until the last line of the constructor, and read only by PopulateSubmissionList.
        /// </summary>
        private bool _initialised;
        /// <summary>
        /// InitializeComponent creates the context menu and the data source with this container, so
        /// Dispose releases them through it.
        /// </summary>
        private IContainer components;
        private UltraGrid gridUiilSubmissions;
        private UltraPanel panelTargetTop;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteDateFilter;
        private UltraLabel lblSelectContainer;
        /// <summary>
        /// Its column keys are the strings PopulateSubmissionList writes to, so renaming a column
        /// here must be matched there.
        /// </summary>
        private UltraDataSource udsUiilSubmissions;
        private UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboSubmissionType;
        private UltraButton bnRefresh;
        private UltraButton bnNew;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tsmiView;
        private ToolStripMenuItem tsmiSubmit;
        private ToolStripMenuItem tsmiDeleteDraft;

        public UiilSubmissionControl()
        {
            InitializeComponent();

            // Replaces the bound setting value with 1 January of the current year. Because the
            // binding updates OnPropertyChanged, this value is also written back to
            // UiilDisplayBaseDate.
            dteDateFilter.DateTime = new DateTime(DateTime.Now.Year, 1, 1);
            // Index 0 is the "All" item, so the first load is not filtered by type.
            comboSubmissionType.SelectedIndex = 0;

            // Set last on purpose. Setting the date and the combo above raises change events, and
            // PopulateSubmissionList ignores them until this flag is true. The first real load
            // happens in the Load handler.
            _initialised = true;
        }

        public override void OnPanelClosing() { }

        public override void OnPanelOpening() { }

        private void UiilSubmissionControl_Load(object sender, EventArgs e)
        {
            PopulateSubmissionList();
        }

        /// <summary>
        /// Rebuilds every row from scratch rather than updating rows in place, so a caller only has
        /// to call it after any change. Both filters are read from the controls at call time, not
        /// passed in.
        /// </summary>
        private void PopulateSubmissionList()
        {
            // Skips loads triggered while the designer and constructor are still assigning control
            // values.
            if (!_initialised) return;

            udsUiilSubmissions.Rows.Clear();

            // The filter is the combo's display text ("All", "Draft" or "Revision"), so renaming
            // those items changes what is queried.
            List<UiilSubmission> submissions = UiilSubmissions.GetAll(dteDateFilter.DateTime, comboSubmissionType.SelectedItem.DisplayText);

            foreach (UiilSubmission sub in submissions)
            {
                UltraDataRow row = udsUiilSubmissions.Rows.Add();

                // The row keeps its UiilSubmission in Tag. InitializeRow and
                // GetSelectedUiilSubmission read it back from there.
                row.Tag = sub;
                row["Type"] = sub.UiilType;
                // For example, a CreatedDate at 14:05 shows as the current culture's short date
                // followed by " 14:05", because HH gives a 24-hour hour and seconds are dropped.
                row["Date Created"] = sub.CreatedDate.ToShortDateString() + " " + sub.CreatedDate.ToString("HH:mm");
                row["Created By"] = sub.CreatedBy;
                row["For Event"] = sub.EventName;
                row["Session"] = sub.SessionName;
                row["WorkSheet Name"] = sub.SheetName;
                row["Revision"] = sub.Revision;

                // DateTime.MinValue marks an unsubmitted entry. DBNull makes the grid show the
                // column NullText "-".
                if (sub.SubmittedDate == DateTime.MinValue)
                {
                    row["Date Submitted"] = DBNull.Value;
                    row["Submitted By"] = DBNull.Value;
                }
                else
                {
                    row["Date Submitted"] = sub.SubmittedDate.ToShortDateString() + " " + sub.SubmittedDate.ToString("HH:mm");
                    row["Submitted By"] = sub.SubmittedBy;
                }
            }
        }


        /// <summary>
        /// The type, date and refresh handlers only trigger a reload. The new filter values are
        /// picked up inside PopulateSubmissionList.
        /// </summary>
        private void comboSubmissionType_SelectionChanged(object sender, EventArgs e)
        {
            PopulateSubmissionList();
        }

        private void dteDateFilter_ValueChanged(object sender, EventArgs e)
        {
            PopulateSubmissionList();
        }

        private void bnRefresh_Click(object sender, EventArgs e)
        {
            PopulateSubmissionList();
        }

        /// <summary>
        /// Opens the report dialog modally. Any result other than OK leaves the current rows as
        /// they are.
        /// </summary>
        private void bnNew_Click(object sender, EventArgs e)
        {
            FormUiilReport fl = new FormUiilReport();
            if (fl.ShowDialog() == DialogResult.OK)
            {
                // Redraw the grid to reflect the new submission
                PopulateSubmissionList();
            }
        }

        private void gridUiilSubmissions_InitializeLayout(object sender, InitializeLayoutEventArgs e) { }

        /// <summary>
        /// Goes from the grid row to its UltraDataRow and then to Tag, and returns early for any
        /// row whose Tag is not set.
        /// </summary>
        private void gridUiilSubmissions_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            UiilSubmission sub = (UiilSubmission)((UltraDataRow)e.Row.ListObject).Tag;
            if (sub == null) return;

            // Uses the same MinValue test as the Submit menu gate, so green rows are exactly those
            // that can no longer be submitted.
            if (sub.SubmittedDate != DateTime.MinValue)
            {
                e.Row.Appearance.BackColor = Color.LightGreen;
            }
        }

        /// <summary>
        /// View acts on the first selected row, read through GetSelectedUiilSubmission, rather than
        /// on e.Row.
        /// </summary>
        private void gridUiilSubmissions_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Passing null args is fine because tsmiView_Click does not read them.
            this.tsmiView_Click(sender, null);
        }

        /// <summary>
        /// Recomputed each time the menu opens, so enablement follows the current selection. For
        /// example, an unsubmitted revision gets View and Submit. A submitted revision gets only
        /// View. A draft with IsRevision false gets View and Delete Draft.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            UiilSubmission sub = this.GetSelectedUiilSubmission();
            if (sub == null)
            {
                // With no selected row, the menu is not shown at all.
                e.Cancel = true;
                return;
            }
            else
            {
                // enable view
                this.tsmiView.Enabled = true;

                // restrict submission to Revision And is not already submitted
                this.tsmiSubmit.Enabled = sub.SubmittedDate == DateTime.MinValue && sub.IsRevision;

                // restrict delete to Drafts only
                this.tsmiDeleteDraft.Enabled = sub.IsDraft;
            }
        }

        private void tsmiDeleteDraft_Click(object sender, EventArgs e)
        {
            UiilSubmission sub = this.GetSelectedUiilSubmission();
            // Rechecked here because the handler does not rely on the menu's IsDraft enablement.
            if (sub == null || sub.IsRevision) return;

            // Deletes first and then reloads, so the row for the removed draft leaves the grid.
            sub.Delete();
            PopulateSubmissionList();
        }

        private void tsmiView_Click(object sender, EventArgs e)
        {
            UiilSubmission sub = this.GetSelectedUiilSubmission();
            if (sub == null) return;

            sub.View();
        }

        /// <summary>
        /// Checks run in order: first a selected row, then the FTP username setting, and only then
        /// the upload under a wait cursor.
        /// </summary>
        private void tsmiSubmit_Click(object sender, EventArgs e)
        {
            UiilSubmission sub = GetSelectedUiilSubmission();

            if (sub == null)
            {
                return;
            }

            // Only the username is checked. An empty value counts as FTP not configured.
            if (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Username, "") == "")
            {
                MessageBox.Show("You have not setup the FTP site details.  Please go to 'Administration > Global Settings > UIIL Settings' and enter the details.", "FTP Site Details", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                // Submit returns null or empty on success, otherwise error text. Exceptions are
                // reported the same way below.
                string response = sub.Submit();
                if (String.IsNullOrEmpty(response))
                {
                    // Reloads only on success, so the row turns green and Submit becomes disabled
                    // for it.
                    this.PopulateSubmissionList();
                    MessageBox.Show("The UIIL was submitted successfully.", "UIIL Submission", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("An error occured while trying to Submit the UIIL!\n\nThe error was " + response, "FTP Site Upload", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occured while trying to Submit the UIIL!\n\nThe error was " + ex.Message, "FTP Site Upload", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Restores the cursor on every path, including exceptions.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns null when no row is selected. The menu Opening handler and all three action
        /// handlers share this lookup, so they act on the same row.
        /// </summary>
        UiilSubmission GetSelectedUiilSubmission()
        {
            // Row selection is Extended, but only the first selected row is ever acted on.
            if (gridUiilSubmissions.Selected.Rows.Count == 0) return null;
            return (UiilSubmission)((UltraDataRow)gridUiilSubmissions.Selected.Rows[0].ListObject).Tag;
        }

        /// <summary>
        /// The grid and the top panel are in Controls and go with the base Dispose. Components
        /// covers the context menu and the data source.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The event handlers wired here are live from the moment they are attached, which is why
        /// loads are gated by _initialised. Grid column keys match the data source column keys.
        /// VisiblePosition, not AddRange order, sets the on-screen column order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand16 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date Created");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn67 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Created By");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn75 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("For Event");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn77 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Session");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn79 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WorkSheet Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn83 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date Submitted");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn84 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Submitted By");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn85 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Revision");
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn127 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Type");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn128 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Date Created");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn129 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Created By");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn130 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Revision");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn136 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("For Event");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn137 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Session");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn138 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("WorkSheet Name");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn151 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Date Submitted");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn152 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Submitted By");
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            this.gridUiilSubmissions = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDeleteDraft = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSubmit = new System.Windows.Forms.ToolStripMenuItem();
            this.udsUiilSubmissions = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.panelTargetTop = new Infragistics.Win.Misc.UltraPanel();
            this.bnNew = new Infragistics.Win.Misc.UltraButton();
            this.bnRefresh = new Infragistics.Win.Misc.UltraButton();
            this.comboSubmissionType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblSelectContainer = new Infragistics.Win.Misc.UltraLabel();
            this.dteDateFilter = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            ((System.ComponentModel.ISupportInitialize)(this.gridUiilSubmissions)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udsUiilSubmissions)).BeginInit();
            this.panelTargetTop.ClientArea.SuspendLayout();
            this.panelTargetTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboSubmissionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateFilter)).BeginInit();
            this.SuspendLayout();
            // 
            // gridUiilSubmissions
            // 
            this.gridUiilSubmissions.ContextMenuStrip = this.contextMenuStrip1;
            this.gridUiilSubmissions.DataMember = "Band 0";
            this.gridUiilSubmissions.DataSource = this.udsUiilSubmissions;
            appearance27.BackColor = System.Drawing.Color.White;
            this.gridUiilSubmissions.DisplayLayout.Appearance = appearance27;
            ultraGridColumn65.Header.VisiblePosition = 0;
            ultraGridColumn65.Width = 63;
            ultraGridColumn66.Format = "";
            ultraGridColumn66.Header.VisiblePosition = 1;
            ultraGridColumn66.Width = 134;
            ultraGridColumn67.Header.VisiblePosition = 2;
            ultraGridColumn67.Width = 127;
            ultraGridColumn75.Header.VisiblePosition = 4;
            ultraGridColumn77.Header.VisiblePosition = 5;
            ultraGridColumn77.Width = 120;
            ultraGridColumn79.Header.VisiblePosition = 3;
            ultraGridColumn83.Header.VisiblePosition = 6;
            ultraGridColumn83.NullText = "-";
            ultraGridColumn83.Width = 147;
            ultraGridColumn84.Header.VisiblePosition = 7;
            ultraGridColumn84.NullText = "-";
            ultraGridColumn84.Width = 156;
            ultraGridColumn85.Header.VisiblePosition = 8;
            ultraGridBand16.Columns.AddRange(new object[] {
            ultraGridColumn65,
            ultraGridColumn66,
            ultraGridColumn67,
            ultraGridColumn75,
            ultraGridColumn77,
            ultraGridColumn79,
            ultraGridColumn83,
            ultraGridColumn84,
            ultraGridColumn85});
            this.gridUiilSubmissions.DisplayLayout.BandsSerializer.Add(ultraGridBand16);
            this.gridUiilSubmissions.DisplayLayout.GroupByBox.Hidden = true;
            this.gridUiilSubmissions.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridUiilSubmissions.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridUiilSubmissions.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridUiilSubmissions.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.gridUiilSubmissions.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridUiilSubmissions.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance54.BackColor = System.Drawing.Color.Transparent;
            this.gridUiilSubmissions.DisplayLayout.Override.CardAreaAppearance = appearance54;
            this.gridUiilSubmissions.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridUiilSubmissions.DisplayLayout.Override.CellPadding = 3;
            appearance55.TextHAlignAsString = "Left";
            this.gridUiilSubmissions.DisplayLayout.Override.HeaderAppearance = appearance55;
            this.gridUiilSubmissions.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.ExternalSortSingle;
            appearance56.BorderColor = System.Drawing.Color.LightGray;
            appearance56.TextVAlignAsString = "Middle";
            this.gridUiilSubmissions.DisplayLayout.Override.RowAppearance = appearance56;
            this.gridUiilSubmissions.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance57.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance57.BorderColor = System.Drawing.Color.Black;
            appearance57.ForeColor = System.Drawing.Color.Black;
            this.gridUiilSubmissions.DisplayLayout.Override.SelectedRowAppearance = appearance57;
            this.gridUiilSubmissions.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridUiilSubmissions.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridUiilSubmissions.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.gridUiilSubmissions.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
            this.gridUiilSubmissions.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Dashed;
            this.gridUiilSubmissions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridUiilSubmissions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridUiilSubmissions.Location = new System.Drawing.Point(0, 71);
            this.gridUiilSubmissions.Name = "gridUiilSubmissions";
            this.gridUiilSubmissions.Size = new System.Drawing.Size(1000, 529);
            this.gridUiilSubmissions.TabIndex = 6;
            this.gridUiilSubmissions.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridUiilSubmissions_InitializeLayout);
            this.gridUiilSubmissions.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridUiilSubmissions_InitializeRow);
            this.gridUiilSubmissions.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridUiilSubmissions_DoubleClickRow);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDeleteDraft,
            this.tsmiView,
            this.tsmiSubmit});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(137, 70);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // tsmiDeleteDraft
            // 
            this.tsmiDeleteDraft.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.tsmiDeleteDraft.Name = "tsmiDeleteDraft";
            this.tsmiDeleteDraft.Size = new System.Drawing.Size(136, 22);
            this.tsmiDeleteDraft.Text = "Delete Draft";
            this.tsmiDeleteDraft.Click += new System.EventHandler(this.tsmiDeleteDraft_Click);
            // 
            // tsmiView
            // 
            this.tsmiView.Image = global::CALDARIO.LifeCheck.Properties.Resources.show_32;
            this.tsmiView.Name = "tsmiView";
            this.tsmiView.Size = new System.Drawing.Size(136, 22);
            this.tsmiView.Text = "View";
            this.tsmiView.Click += new System.EventHandler(this.tsmiView_Click);
            // 
            // tsmiSubmit
            // 
            this.tsmiSubmit.Image = global::CALDARIO.LifeCheck.Properties.Resources.submit_document_icon;
            this.tsmiSubmit.Name = "tsmiSubmit";
            this.tsmiSubmit.Size = new System.Drawing.Size(136, 22);
            this.tsmiSubmit.Text = "Submit";
            this.tsmiSubmit.Click += new System.EventHandler(this.tsmiSubmit_Click);
            // 
            // udsUiilSubmissions
            // 
            this.udsUiilSubmissions.Band.Columns.AddRange(new object[] {
            ultraDataColumn127,
            ultraDataColumn128,
            ultraDataColumn129,
            ultraDataColumn130,
            ultraDataColumn136,
            ultraDataColumn137,
            ultraDataColumn138,
            ultraDataColumn151,
            ultraDataColumn152});
            // 
            // panelTargetTop
            // 
            appearance58.BackColor = System.Drawing.Color.LightSlateGray;
            this.panelTargetTop.Appearance = appearance58;
            // 
            // panelTargetTop.ClientArea
            // 
            this.panelTargetTop.ClientArea.Controls.Add(this.bnNew);
            this.panelTargetTop.ClientArea.Controls.Add(this.bnRefresh);
            this.panelTargetTop.ClientArea.Controls.Add(this.comboSubmissionType);
            this.panelTargetTop.ClientArea.Controls.Add(this.ultraLabel1);
            this.panelTargetTop.ClientArea.Controls.Add(this.lblSelectContainer);
            this.panelTargetTop.ClientArea.Controls.Add(this.dteDateFilter);
            this.panelTargetTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTargetTop.ForeColor = System.Drawing.Color.White;
            this.panelTargetTop.Location = new System.Drawing.Point(0, 0);
            this.panelTargetTop.Name = "panelTargetTop";
            this.panelTargetTop.Size = new System.Drawing.Size(1000, 71);
            this.panelTargetTop.TabIndex = 5;
            // 
            // bnNew
            // 
            appearance59.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            appearance59.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnNew.Appearance = appearance59;
            this.bnNew.Location = new System.Drawing.Point(433, 28);
            this.bnNew.Name = "bnNew";
            this.bnNew.Size = new System.Drawing.Size(114, 30);
            this.bnNew.TabIndex = 57;
            this.bnNew.Text = "Generate UIIL";
            this.bnNew.Click += new System.EventHandler(this.bnNew_Click);
            // 
            // bnRefresh
            // 
            appearance60.BackColor = System.Drawing.Color.Transparent;
            appearance60.BackColor2 = System.Drawing.Color.Transparent;
            appearance60.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance60.BorderColor = System.Drawing.Color.Transparent;
            appearance60.BorderColor2 = System.Drawing.Color.Transparent;
            appearance60.Image = global::CALDARIO.LifeCheck.Properties.Resources.Refresh;
            this.bnRefresh.Appearance = appearance60;
            this.bnRefresh.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.bnRefresh.Location = new System.Drawing.Point(378, 29);
            this.bnRefresh.Name = "bnRefresh";
            this.bnRefresh.Size = new System.Drawing.Size(26, 28);
            this.bnRefresh.TabIndex = 56;
            this.bnRefresh.Click += new System.EventHandler(this.bnRefresh_Click);
            // 
            // comboSubmissionType
            // 
            this.comboSubmissionType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "All";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Draft";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "Revision";
            this.comboSubmissionType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.comboSubmissionType.Location = new System.Drawing.Point(226, 33);
            this.comboSubmissionType.Name = "comboSubmissionType";
            this.comboSubmissionType.Size = new System.Drawing.Size(146, 21);
            this.comboSubmissionType.TabIndex = 55;
            this.comboSubmissionType.SelectionChanged += new System.EventHandler(this.comboSubmissionType_SelectionChanged);
            // 
            // ultraLabel1
            // 
            appearance61.TextHAlignAsString = "Left";
            this.ultraLabel1.Appearance = appearance61;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(226, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(29, 14);
            this.ultraLabel1.TabIndex = 23;
            this.ultraLabel1.Text = "Type";
            // 
            // lblSelectContainer
            // 
            appearance62.TextHAlignAsString = "Left";
            this.lblSelectContainer.Appearance = appearance62;
            this.lblSelectContainer.AutoSize = true;
            this.lblSelectContainer.Location = new System.Drawing.Point(19, 12);
            this.lblSelectContainer.Name = "lblSelectContainer";
            this.lblSelectContainer.Size = new System.Drawing.Size(155, 14);
            this.lblSelectContainer.TabIndex = 22;
            this.lblSelectContainer.Text = "Show UIIL Submissions Since";
            // 
            // dteDateFilter
            // 
            this.dteDateFilter.DataBindings.Add(new System.Windows.Forms.Binding("DateTime", global::CALDARIO.LifeCheck.Properties.Settings.Default, "UiilDisplayBaseDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dteDateFilter.DateTime = global::CALDARIO.LifeCheck.Properties.Settings.Default.UiilDisplayBaseDate;
            this.dteDateFilter.Location = new System.Drawing.Point(19, 33);
            this.dteDateFilter.Name = "dteDateFilter";
            this.dteDateFilter.Size = new System.Drawing.Size(100, 21);
            this.dteDateFilter.TabIndex = 15;
            this.dteDateFilter.Value = new System.DateTime(2023, 1, 1, 0, 0, 0, 0);
            this.dteDateFilter.ValueChanged += new System.EventHandler(this.dteDateFilter_ValueChanged);
            // 
            // UiilSubmissionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridUiilSubmissions);
            this.Controls.Add(this.panelTargetTop);
            this.Name = "UiilSubmissionControl";
            this.Size = new System.Drawing.Size(1000, 600);
            this.Load += new System.EventHandler(this.UiilSubmissionControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridUiilSubmissions)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udsUiilSubmissions)).EndInit();
            this.panelTargetTop.ClientArea.ResumeLayout(false);
            this.panelTargetTop.ClientArea.PerformLayout();
            this.panelTargetTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboSubmissionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateFilter)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
