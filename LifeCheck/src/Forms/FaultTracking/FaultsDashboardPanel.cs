/*
 * Shows a fault-tracking dashboard with summary counts, per-priority and per-status counts of open
 * faults, a faults-per-part grid and three bar charts. RefreshPanel fills all of them from one
 * FaultStatistics instance plus a per-part query. The priority and status rows are built at
 * runtime inside panels whose designer header strip is kept across rebuilds, and those panels grow
 * in 25-pixel steps to fit the rows. Each count is a link whose handler asks the main form to show
 * the Fault Tracking panel, passing a display type and, for priority and status rows, the name
 * held in the link's Tag. Double-clicking a grid row opens that part's properties dialog on its
 * fault tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck.Forms.FaultTracking {
    /// <summary>
    /// Overrides the opening and closing hooks of LifeCheckMainPanel. Only the opening hook does
    /// any work.
    /// </summary>
    public class FaultsDashboardPanel : LifeCheckMainPanel {

        /// <summary>
        /// Cast from the global main form on each opening. The link handlers use its DisplayPanel
        /// to switch to the fault list.
        /// </summary>
        FormMain _mainForm;
        /// <summary>
        /// Holds ultraDataSource1, which is built with this container, so Dispose releases it along
        /// with the container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel panel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Panel panel3;
        private LinkLabel lblClosedThisYear;
        private LinkLabel lblClosedThisMonth;
        private LinkLabel lblClosedThisWeek;
        private LinkLabel lblCreatedThisYear;
        private LinkLabel lblCreatedThisMonth;
        private LinkLabel lblCreatedThisWeek;
        /// <summary>
        /// Runtime-built status rows live here beside the designer header panel4, its first child.
        /// Its position can be moved by RefreshPanel when the priority panel grows.
        /// </summary>
        private Panel panelFaultStatus;
        private Panel panel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel29;
        /// <summary>
        /// Runtime-built priority rows live here beside the designer header panel6, its first
        /// child.
        /// </summary>
        private Panel panelFaultPriority;
        private Panel panel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private Infragistics.Win.UltraWinChart.UltraChart chartFaultsByAttribute5;
        private Infragistics.Win.UltraWinChart.UltraChart chartFaultsByPerson;
        private LinkLabel lblOpenFaults;
        private Label lblNoFaults;
        private Infragistics.Win.Misc.UltraButton bnRefresh;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridFaultsByPart;
        private Infragistics.Win.UltraWinChart.UltraChart chartFaultsByAttribute6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        /// <summary>
        /// Read only inside RefreshPanel and has no change handler, so toggling it takes effect on
        /// the next refresh.
        /// </summary>
        private CheckBox cbIncludeCompletedFaults;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;

        /// <summary>
        /// Builds only the designer controls. No data is loaded until OnPanelOpening runs.
        /// </summary>
        public FaultsDashboardPanel() {
            InitializeComponent();
        }

        /// <summary>
        /// Nothing is torn down here. The rows built at runtime stay until the next RefreshPanel
        /// clears them.
        /// </summary>
        public override void OnPanelClosing() {}

        /// <summary>
        /// RefreshPanel runs before _mainForm is assigned. Every click handler dereferences
        /// _mainForm, so clicks only work once this method has finished.
        /// </summary>
        public override void OnPanelOpening() {
            RefreshPanel();
            // The cast throws if GetMainForm returns something other than a FormMain.
            _mainForm = (FormMain)GlobalSettings.Instance.GetMainForm;
        }
        
        /// <summary>
        /// Rebuilds every figure, row list, chart and the grid from fresh queries. It runs on panel
        /// opening and on the Refresh button.
        /// </summary>
        private void RefreshPanel() {

            // One statistics object feeds the summary labels, the per-row counts and the charts,
            // so all of them in one refresh come from the same instance.
            FaultStatistics objStats = new FaultStatistics();
            lblOpenFaults.Text = objStats.OpenFaults.ToString();
            lblCreatedThisWeek.Text = objStats.CreatedThisWeek.ToString();
            lblCreatedThisMonth.Text = objStats.CreatedThisMonth.ToString();
            lblCreatedThisYear.Text = objStats.CreatedThisYear.ToString();
            lblClosedThisWeek.Text = objStats.ClosedThisWeek.ToString();
            lblClosedThisMonth.Text = objStats.ClosedThisMonth.ToString();
            lblClosedThisYear.Text = objStats.ClosedThisYear.ToString();

            // Set up the faults by priority controls
            FaultPriorityList priorities = FaultPriorityList.GetAll();
            // Controls[0] is the header strip added in the designer as this panel's only child. It
            // is kept aside and re-added so that Clear removes only the rows built on the previous
            // refresh.
            Control tempControl = this.panelFaultPriority.Controls[0];
            panelFaultPriority.Controls.Clear();
            panelFaultPriority.Controls.Add(tempControl);
            // Rows start below the header strip, which sits at y 5 and is 25 high. They are 25
            // apart, the same spacing the Overview panel uses (45, 70, 95 and so on).
            int y = 45;
            // These two variables are reused for every row of both the priority and the status
            // loops.
            Label label;
            LinkLabel linkLabel;
            foreach (FaultPriority priority in priorities) {
                // Uses the same columns as the designer Overview rows: the name at x 8 with width
                // 160, and the count at x 177.
                label = new Label { Text = priority.Name, AutoSize = false, Size = new Size(160, 14), Location = new Point(8, y) };
                // Tag carries the priority name, which lblPriority_LinkClicked passes on as the
                // filter for the fault list.
                linkLabel = new LinkLabel { Text = objStats.OpenPriorityName(priority.Name).ToString(), Location = new Point(177, y), Tag = priority.Name };
                // Every refresh creates new LinkLabels, so each control gets this handler exactly
                // once.
                linkLabel.LinkClicked += this.lblPriority_LinkClicked;
                panelFaultPriority.Controls.Add(label);
                panelFaultPriority.Controls.Add(linkLabel);
                y += 25;
            }

            // The designer height of 160 fits four rows, and each extra row adds 25. Six
            // priorities give 160 + 50 = 210. The status panel is then moved to sit 10 below the
            // grown panel, for example 295 + 210 + 10 = 515.
            if (priorities.Count > 4) {
                int ydiff = (priorities.Count - 4) * 25;
                panelFaultPriority.Height = 160 + ydiff;
                // With four or fewer priorities the status panel keeps its designer position at y
                // 467.
                panelFaultStatus.Location = new Point(panelFaultPriority.Location.X, panelFaultPriority.Location.Y + panelFaultPriority.Height + 10);
            }
            
            // Set up the faults by status controls
            FaultStatusList statuses = FaultStatusList.GetAll();
            // Controls[0] here is panel4, the status header strip, kept so that Clear removes only
            // the old rows.
            tempControl = this.panelFaultStatus.Controls[0];
            panelFaultStatus.Controls.Clear();
            panelFaultStatus.Controls.Add(tempControl);
            y = 45;
            foreach (FaultStatus status in statuses) {
                label = new Label { Text = status.Name, AutoSize = false, Size = new Size(160, 14), Location = new Point(8, y) };
                linkLabel = new LinkLabel { Text = objStats.OpenStatusName(status.Name).ToString(), Location = new Point(177, y), Tag = status.Name };
                linkLabel.LinkClicked += this.lblStatus_LinkClicked;
                panelFaultStatus.Controls.Add(label);
                panelFaultStatus.Controls.Add(linkLabel);
                // Rows land at y 45, 70, 95 and so on, matching the priority rows.
                y += 25;
            }

            // With four or fewer statuses the panel keeps its designer height of 157.
            if (statuses.Count > 4) {
                int ydiff = (statuses.Count - 4) * 25;
                // Five statuses, for example, give 160 + 25 = 185.
                panelFaultStatus.Height = 160 + ydiff;
            }

            // Set up the faults by part grid;
            DataTable dtFaultsByPart = Faults.GetFaultsPerPart(cbIncludeCompletedFaults.Checked);
            // Columns are renamed by position, so the query must return at least three columns,
            // with the part number first. The double-click handler and InitializeLayout both
            // depend on this order.
            dtFaultsByPart.Columns[0].ColumnName = "Part Number";
            dtFaultsByPart.Columns[1].ColumnName = "Description";
            dtFaultsByPart.Columns[2].ColumnName = "# of Faults";
            // The grid is bound before the no-open-faults check below, so it updates even when the
            // charts are cleared, for instance when completed faults are included. Binding a new
            // table raises the grid's InitializeLayout, which sets the widths.
            gridFaultsByPart.DataSource = dtFaultsByPart;

            // Set up the charts
            if (objStats.OpenFaults == 0) {
                // With no open faults all three charts lose their data and the titles and
                // visibility from earlier refreshes are left as they were.
                // charts_InvalidDataReceived then shows its message.
                chartFaultsByAttribute5.DataSource = null;
                chartFaultsByAttribute6.DataSource = null;
                chartFaultsByPerson.DataSource = null;
                return;
            }

            // Unlike the attribute charts, the person chart gets its list without a count check.
            chartFaultsByPerson.DataSource = objStats.OpenByPerson;
            String containerName = GlobalSettings.Instance.PrimaryContainerName;
            // Each attribute name comes from the LifeCheck settings and falls back to the given
            // default when no value is stored.
            String attribute5 = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute5, LifeCheckSettings.DefaultContainerAttribute5);
            String attribute6 = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute6, LifeCheckSettings.DefaultContainerAttribute6);
            
            // An empty list clears the chart but keeps its previous title, either the designer
            // title or the one set by an earlier refresh.
            if (objStats.OpenByAttribute5.Count == 0) {
                chartFaultsByAttribute5.DataSource = null;
            } else {
                this.chartFaultsByAttribute5.Visible = true;
                // With a container name of Site and an attribute of Area, the title reads "Faults
                // Assigned / Site - Area".
                chartFaultsByAttribute5.TitleTop.Text = "Faults Assigned / " + containerName + " - " + attribute5;
                chartFaultsByAttribute5.DataSource = objStats.OpenByAttribute5;
            }
            
            // The attribute 6 title is set even when its list is empty. The attribute 5 title is
            // set only when its list has data.
            chartFaultsByAttribute6.TitleTop.Text = "Faults Assigned / " + containerName + " - " + attribute6;
            if (objStats.OpenByAttribute6.Count == 0) {
                chartFaultsByAttribute6.DataSource = null;
            } else {
                this.chartFaultsByAttribute6.Visible = true;
                chartFaultsByAttribute6.DataSource = objStats.OpenByAttribute6;
            }
        }
        

        private void bnRefresh_Click(object sender, EventArgs e) {
            // Re-runs the whole rebuild, which also picks up the current state of the Include
            // Completed Faults box.
            RefreshPanel();
        }

        /// <summary>
        /// The panel returned for "Fault Tracking" is cast to FaultsControl, so that name must
        /// resolve to a panel of that type or the cast throws.
        /// </summary>
        private void lblOpenFaults_Click(object sender, EventArgs e) {
            ((FaultsControl)_mainForm.DisplayPanel("Fault Tracking")).InitialiseDisplay(FaultsControl.FaultDisplayType.open,"");
        }

        /// <summary>
        /// Wired to Click rather than LinkClicked, as are lblOpenFaults and lblCreatedThisMonth, so
        /// the handler takes plain EventArgs.
        /// </summary>
        private void lblCreatedThisWeek_Click(object sender, EventArgs e) {
            ((FaultsControl)_mainForm.DisplayPanel("Fault Tracking")).InitialiseDisplay(FaultsControl.FaultDisplayType.createdweek, "");
        }

        private void lblCreatedThisMonth_Click(object sender, EventArgs e)  {
            ((FaultsControl)_mainForm.DisplayPanel("Fault Tracking")).InitialiseDisplay(FaultsControl.FaultDisplayType.createdmonth, "");
        }

        /// <summary>
        /// The year and closed counts are wired to LinkClicked. Each count passes its own display
        /// type with an empty filter.
        /// </summary>
        private void lblCreatedThisYear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            ((FaultsControl)_mainForm.DisplayPanel("Fault Tracking")).InitialiseDisplay(FaultsControl.FaultDisplayType.createdyear, "");
        }

        private void lblClosedThisWeek_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            ((FaultsControl)_mainForm.DisplayPanel("Fault Tracking")).InitialiseDisplay(FaultsControl.FaultDisplayType.closedweek, "");
        }

        private void lblClosedThisMonth_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            ((FaultsControl)_mainForm.DisplayPanel("Fault Tracking")).InitialiseDisplay(FaultsControl.FaultDisplayType.closedmonth, "");
        }

        private void lblClosedThisYear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            ((FaultsControl)_mainForm.DisplayPanel("Fault Tracking")).InitialiseDisplay(FaultsControl.FaultDisplayType.closedyear, "");
        }

        /// <summary>
        /// Sender must be a LinkLabel whose Tag is a string. Only the rows built in RefreshPanel
        /// are wired to this handler.
        /// </summary>
        private void lblPriority_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            ((FaultsControl)_mainForm.DisplayPanel("Fault Tracking")).InitialiseDisplay(FaultsControl.FaultDisplayType.priority, (String)((LinkLabel)sender).Tag);
        }

        /// <summary>
        /// Tag holds status.Name, set when RefreshPanel built the row.
        /// </summary>
        private void lblStatus_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            ((FaultsControl)_mainForm.DisplayPanel("Fault Tracking")).InitialiseDisplay(FaultsControl.FaultDisplayType.status, (String)((LinkLabel)sender).Tag);
        }

        /// <summary>
        /// All three charts share this handler. It replaces the chart's own message when the chart
        /// rejects its data, for example after DataSource is set to null.
        /// </summary>
        private void charts_InvalidDataReceived(object sender, Infragistics.UltraChart.Shared.Events.ChartDataInvalidEventArgs e) {
            // Replaces the text the chart would otherwise draw for unusable data.
            e.Text = "No Data Available";
            e.LabelStyle.FontColor = Color.Red;
            e.LabelStyle.Font = new Font("arial", 12, FontStyle.Regular);
            e.LabelStyle.HorizontalAlign = StringAlignment.Center;
            e.LabelStyle.VerticalAlign = StringAlignment.Center;
            // Turning off best fit keeps the fixed 12-point Arial font set above instead of
            // letting the chart resize the text.
            e.LabelStyle.FontSizeBestFit = false;
        }

        #region Faults by Part grid

        private void gridFaultsByPart_DoubleClickRow(object sender, DoubleClickRowEventArgs e) {
            // Reads the grid's active row rather than the row in the event arguments. A null
            // active row means there is nothing to open.
            UltraGridRow row = this.gridFaultsByPart.ActiveRow;
            if (row == null) return;
            // Column 0 holds the part number, which is looked up by its displayed text. If no part
            // matches, the double-click does nothing.
            Part part = Part.FindByName(row.Cells[0].Text);
            if (part != null) {
                FormPartProperties fm = new FormPartProperties(part);
                // The tab is set before ShowDialog so the modal dialog opens on the fault
                // trackings tab. The grid is not refreshed after the dialog closes.
                fm.InitialTab = FormPartProperties.Tabs.FaultTrackings;
                fm.ShowDialog();
            }
        }

        /// <summary>
        /// Only the first two widths are fixed. ExtendLastColumn stretches the count column to fill
        /// the remaining grid width.
        /// </summary>
        private void gridFaultsByPart_InitializeLayout(object sender, InitializeLayoutEventArgs e) {
            // The designer already sets this style, and it is set again for each new layout.
            e.Layout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            e.Layout.Bands[0].Columns[0].Width = 150;
            // In the 444-wide grid the count column gets whatever remains after 350, less borders
            // and any scroll bar.
            e.Layout.Bands[0].Columns[1].Width = 200;
        }

        #endregion Faults by Part grid

        #region Component designer generated code

        protected override void Dispose(bool disposing) {
            // Child controls are disposed by the base Control.Dispose. The container covers only
            // the components registered with it.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. panel6 and panel4 are added as the only children of the priority and
        /// status panels, which RefreshPanel relies on as Controls[0]. All three charts share
        /// charts_InvalidDataReceived. The Overview links sit at x 177 and 25 apart, starting at y
        /// 46, and the runtime rows copy that grid.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement1 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.GradientEffect gradientEffect1 = new Infragistics.UltraChart.Resources.Appearance.GradientEffect();
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement2 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.GradientEffect gradientEffect2 = new Infragistics.UltraChart.Resources.Appearance.GradientEffect();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement3 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.GradientEffect gradientEffect3 = new Infragistics.UltraChart.Resources.Appearance.GradientEffect();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Part Number");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Count");
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblOpenFaults = new System.Windows.Forms.LinkLabel();
            this.lblClosedThisYear = new System.Windows.Forms.LinkLabel();
            this.lblClosedThisMonth = new System.Windows.Forms.LinkLabel();
            this.lblClosedThisWeek = new System.Windows.Forms.LinkLabel();
            this.lblCreatedThisYear = new System.Windows.Forms.LinkLabel();
            this.lblCreatedThisMonth = new System.Windows.Forms.LinkLabel();
            this.lblCreatedThisWeek = new System.Windows.Forms.LinkLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.panelFaultStatus = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
            this.panelFaultPriority = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.chartFaultsByAttribute5 = new Infragistics.Win.UltraWinChart.UltraChart();
            this.chartFaultsByPerson = new Infragistics.Win.UltraWinChart.UltraChart();
            this.lblNoFaults = new System.Windows.Forms.Label();
            this.bnRefresh = new Infragistics.Win.Misc.UltraButton();
            this.gridFaultsByPart = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.chartFaultsByAttribute6 = new Infragistics.Win.UltraWinChart.UltraChart();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.cbIncludeCompletedFaults = new System.Windows.Forms.CheckBox();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelFaultStatus.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelFaultPriority.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartFaultsByAttribute5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartFaultsByPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFaultsByPart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartFaultsByAttribute6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(185)))), ((int)(((byte)(218)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblOpenFaults);
            this.panel2.Controls.Add(this.lblClosedThisYear);
            this.panel2.Controls.Add(this.lblClosedThisMonth);
            this.panel2.Controls.Add(this.lblClosedThisWeek);
            this.panel2.Controls.Add(this.lblCreatedThisYear);
            this.panel2.Controls.Add(this.lblCreatedThisMonth);
            this.panel2.Controls.Add(this.lblCreatedThisWeek);
            this.panel2.Controls.Add(this.ultraLabel4);
            this.panel2.Controls.Add(this.ultraLabel7);
            this.panel2.Controls.Add(this.ultraLabel8);
            this.panel2.Controls.Add(this.ultraLabel6);
            this.panel2.Controls.Add(this.ultraLabel5);
            this.panel2.Controls.Add(this.ultraLabel3);
            this.panel2.Controls.Add(this.ultraLabel2);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.ForeColor = System.Drawing.Color.White;
            this.panel2.Location = new System.Drawing.Point(12, 63);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(220, 220);
            this.panel2.TabIndex = 0;
            // 
            // lblOpenFaults
            // 
            this.lblOpenFaults.AutoSize = true;
            this.lblOpenFaults.Location = new System.Drawing.Point(177, 46);
            this.lblOpenFaults.Name = "lblOpenFaults";
            this.lblOpenFaults.Size = new System.Drawing.Size(31, 13);
            this.lblOpenFaults.TabIndex = 17;
            this.lblOpenFaults.TabStop = true;
            this.lblOpenFaults.Text = "9999";
            this.lblOpenFaults.Click += new System.EventHandler(this.lblOpenFaults_Click);
            // 
            // lblClosedThisYear
            // 
            this.lblClosedThisYear.AutoSize = true;
            this.lblClosedThisYear.Location = new System.Drawing.Point(177, 195);
            this.lblClosedThisYear.Name = "lblClosedThisYear";
            this.lblClosedThisYear.Size = new System.Drawing.Size(31, 13);
            this.lblClosedThisYear.TabIndex = 16;
            this.lblClosedThisYear.TabStop = true;
            this.lblClosedThisYear.Text = "9999";
            this.lblClosedThisYear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblClosedThisYear_LinkClicked);
            // 
            // lblClosedThisMonth
            // 
            this.lblClosedThisMonth.AutoSize = true;
            this.lblClosedThisMonth.Location = new System.Drawing.Point(177, 170);
            this.lblClosedThisMonth.Name = "lblClosedThisMonth";
            this.lblClosedThisMonth.Size = new System.Drawing.Size(31, 13);
            this.lblClosedThisMonth.TabIndex = 15;
            this.lblClosedThisMonth.TabStop = true;
            this.lblClosedThisMonth.Text = "9999";
            this.lblClosedThisMonth.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblClosedThisMonth_LinkClicked);
            // 
            // lblClosedThisWeek
            // 
            this.lblClosedThisWeek.AutoSize = true;
            this.lblClosedThisWeek.Location = new System.Drawing.Point(177, 145);
            this.lblClosedThisWeek.Name = "lblClosedThisWeek";
            this.lblClosedThisWeek.Size = new System.Drawing.Size(31, 13);
            this.lblClosedThisWeek.TabIndex = 14;
            this.lblClosedThisWeek.TabStop = true;
            this.lblClosedThisWeek.Text = "9999";
            this.lblClosedThisWeek.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblClosedThisWeek_LinkClicked);
            // 
            // lblCreatedThisYear
            // 
            this.lblCreatedThisYear.AutoSize = true;
            this.lblCreatedThisYear.Location = new System.Drawing.Point(177, 120);
            this.lblCreatedThisYear.Name = "lblCreatedThisYear";
            this.lblCreatedThisYear.Size = new System.Drawing.Size(31, 13);
            this.lblCreatedThisYear.TabIndex = 13;
            this.lblCreatedThisYear.TabStop = true;
            this.lblCreatedThisYear.Text = "9999";
            this.lblCreatedThisYear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblCreatedThisYear_LinkClicked);
            // 
            // lblCreatedThisMonth
            // 
            this.lblCreatedThisMonth.AutoSize = true;
            this.lblCreatedThisMonth.Location = new System.Drawing.Point(177, 95);
            this.lblCreatedThisMonth.Name = "lblCreatedThisMonth";
            this.lblCreatedThisMonth.Size = new System.Drawing.Size(31, 13);
            this.lblCreatedThisMonth.TabIndex = 12;
            this.lblCreatedThisMonth.TabStop = true;
            this.lblCreatedThisMonth.Text = "9999";
            this.lblCreatedThisMonth.Click += new System.EventHandler(this.lblCreatedThisMonth_Click);
            // 
            // lblCreatedThisWeek
            // 
            this.lblCreatedThisWeek.AutoSize = true;
            this.lblCreatedThisWeek.Location = new System.Drawing.Point(177, 70);
            this.lblCreatedThisWeek.Name = "lblCreatedThisWeek";
            this.lblCreatedThisWeek.Size = new System.Drawing.Size(31, 13);
            this.lblCreatedThisWeek.TabIndex = 11;
            this.lblCreatedThisWeek.TabStop = true;
            this.lblCreatedThisWeek.Text = "9999";
            this.lblCreatedThisWeek.Click += new System.EventHandler(this.lblCreatedThisWeek_Click);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(8, 195);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(160, 14);
            this.ultraLabel4.TabIndex = 8;
            this.ultraLabel4.Text = "Faults Closed this Year";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(8, 170);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(160, 14);
            this.ultraLabel7.TabIndex = 7;
            this.ultraLabel7.Text = "Faults Closed this Month";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(8, 145);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(160, 14);
            this.ultraLabel8.TabIndex = 6;
            this.ultraLabel8.Text = "Faults Closed this Week";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(8, 120);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(160, 14);
            this.ultraLabel6.TabIndex = 5;
            this.ultraLabel6.Text = "Faults Created this Year";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(8, 95);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(160, 14);
            this.ultraLabel5.TabIndex = 4;
            this.ultraLabel5.Text = "Faults Created this Month";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(8, 70);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(160, 14);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "Faults Created this Week";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(8, 45);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(160, 14);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Open Faults";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.ultraLabel1);
            this.panel3.Location = new System.Drawing.Point(5, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(210, 25);
            this.panel3.TabIndex = 9;
            // 
            // ultraLabel1
            // 
            appearance1.FontData.UnderlineAsString = "True";
            appearance1.ForeColor = System.Drawing.Color.Black;
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(70, 5);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(51, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Overview";
            // 
            // panelFaultStatus
            // 
            this.panelFaultStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(221)))), ((int)(((byte)(182)))));
            this.panelFaultStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFaultStatus.Controls.Add(this.panel4);
            this.panelFaultStatus.ForeColor = System.Drawing.Color.White;
            this.panelFaultStatus.Location = new System.Drawing.Point(12, 467);
            this.panelFaultStatus.Name = "panelFaultStatus";
            this.panelFaultStatus.Size = new System.Drawing.Size(220, 157);
            this.panelFaultStatus.TabIndex = 17;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.ultraLabel29);
            this.panel4.Location = new System.Drawing.Point(5, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(210, 25);
            this.panel4.TabIndex = 9;
            // 
            // ultraLabel29
            // 
            appearance2.FontData.UnderlineAsString = "True";
            appearance2.ForeColor = System.Drawing.Color.Black;
            this.ultraLabel29.Appearance = appearance2;
            this.ultraLabel29.AutoSize = true;
            this.ultraLabel29.Location = new System.Drawing.Point(53, 5);
            this.ultraLabel29.Name = "ultraLabel29";
            this.ultraLabel29.Size = new System.Drawing.Size(95, 14);
            this.ultraLabel29.TabIndex = 0;
            this.ultraLabel29.Text = "Open Fault Status";
            // 
            // panelFaultPriority
            // 
            this.panelFaultPriority.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(210)))), ((int)(((byte)(241)))));
            this.panelFaultPriority.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFaultPriority.Controls.Add(this.panel6);
            this.panelFaultPriority.ForeColor = System.Drawing.Color.White;
            this.panelFaultPriority.Location = new System.Drawing.Point(12, 295);
            this.panelFaultPriority.Name = "panelFaultPriority";
            this.panelFaultPriority.Size = new System.Drawing.Size(220, 160);
            this.panelFaultPriority.TabIndex = 18;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Controls.Add(this.ultraLabel23);
            this.panel6.Location = new System.Drawing.Point(5, 5);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(210, 25);
            this.panel6.TabIndex = 9;
            // 
            // ultraLabel23
            // 
            appearance3.FontData.UnderlineAsString = "True";
            appearance3.ForeColor = System.Drawing.Color.Black;
            this.ultraLabel23.Appearance = appearance3;
            this.ultraLabel23.AutoSize = true;
            this.ultraLabel23.Location = new System.Drawing.Point(53, 5);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(99, 14);
            this.ultraLabel23.TabIndex = 0;
            this.ultraLabel23.Text = "Open Fault Priority";
            // 
            // chartFaultsByAttribute5
            // 
            this.chartFaultsByAttribute5.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.BarChart;
            this.chartFaultsByAttribute5.Axis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
            paintElement1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            paintElement1.Fill = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
            this.chartFaultsByAttribute5.Axis.PE = paintElement1;
            this.chartFaultsByAttribute5.Axis.X.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByAttribute5.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
            this.chartFaultsByAttribute5.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByAttribute5.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.chartFaultsByAttribute5.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByAttribute5.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByAttribute5.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByAttribute5.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.chartFaultsByAttribute5.Axis.X.Labels.SeriesLabels.FormatString = "";
            this.chartFaultsByAttribute5.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByAttribute5.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByAttribute5.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByAttribute5.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByAttribute5.Axis.X.Labels.SeriesLabels.Visible = true;
            this.chartFaultsByAttribute5.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByAttribute5.Axis.X.Labels.Visible = true;
            this.chartFaultsByAttribute5.Axis.X.LineThickness = 1;
            this.chartFaultsByAttribute5.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByAttribute5.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartFaultsByAttribute5.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByAttribute5.Axis.X.MajorGridLines.Visible = true;
            this.chartFaultsByAttribute5.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByAttribute5.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartFaultsByAttribute5.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByAttribute5.Axis.X.MinorGridLines.Visible = false;
            this.chartFaultsByAttribute5.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartFaultsByAttribute5.Axis.X.Visible = true;
            this.chartFaultsByAttribute5.Axis.X2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByAttribute5.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
            this.chartFaultsByAttribute5.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByAttribute5.Axis.X2.Labels.ItemFormatString = "";
            this.chartFaultsByAttribute5.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByAttribute5.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByAttribute5.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByAttribute5.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.chartFaultsByAttribute5.Axis.X2.Labels.SeriesLabels.FormatString = "";
            this.chartFaultsByAttribute5.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByAttribute5.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByAttribute5.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByAttribute5.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByAttribute5.Axis.X2.Labels.SeriesLabels.Visible = true;
            this.chartFaultsByAttribute5.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByAttribute5.Axis.X2.Labels.Visible = false;
            this.chartFaultsByAttribute5.Axis.X2.LineThickness = 1;
            this.chartFaultsByAttribute5.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByAttribute5.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartFaultsByAttribute5.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByAttribute5.Axis.X2.MajorGridLines.Visible = true;
            this.chartFaultsByAttribute5.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByAttribute5.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartFaultsByAttribute5.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByAttribute5.Axis.X2.MinorGridLines.Visible = false;
            this.chartFaultsByAttribute5.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartFaultsByAttribute5.Axis.X2.Visible = false;
            this.chartFaultsByAttribute5.Axis.Y.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByAttribute5.Axis.Y.Labels.FontColor = System.Drawing.Color.DimGray;
            this.chartFaultsByAttribute5.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByAttribute5.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.chartFaultsByAttribute5.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByAttribute5.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByAttribute5.Axis.Y.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByAttribute5.Axis.Y.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.chartFaultsByAttribute5.Axis.Y.Labels.SeriesLabels.FormatString = "";
            this.chartFaultsByAttribute5.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByAttribute5.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByAttribute5.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByAttribute5.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByAttribute5.Axis.Y.Labels.SeriesLabels.Visible = true;
            this.chartFaultsByAttribute5.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByAttribute5.Axis.Y.Labels.Visible = true;
            this.chartFaultsByAttribute5.Axis.Y.LineThickness = 1;
            this.chartFaultsByAttribute5.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByAttribute5.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartFaultsByAttribute5.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByAttribute5.Axis.Y.MajorGridLines.Visible = true;
            this.chartFaultsByAttribute5.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByAttribute5.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartFaultsByAttribute5.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByAttribute5.Axis.Y.MinorGridLines.Visible = false;
            this.chartFaultsByAttribute5.Axis.Y.TickmarkInterval = 10D;
            this.chartFaultsByAttribute5.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartFaultsByAttribute5.Axis.Y.Visible = true;
            this.chartFaultsByAttribute5.Axis.Y2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByAttribute5.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
            this.chartFaultsByAttribute5.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByAttribute5.Axis.Y2.Labels.ItemFormatString = "";
            this.chartFaultsByAttribute5.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByAttribute5.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByAttribute5.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByAttribute5.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.chartFaultsByAttribute5.Axis.Y2.Labels.SeriesLabels.FormatString = "";
            this.chartFaultsByAttribute5.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByAttribute5.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByAttribute5.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByAttribute5.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByAttribute5.Axis.Y2.Labels.SeriesLabels.Visible = true;
            this.chartFaultsByAttribute5.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByAttribute5.Axis.Y2.Labels.Visible = false;
            this.chartFaultsByAttribute5.Axis.Y2.LineThickness = 1;
            this.chartFaultsByAttribute5.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByAttribute5.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartFaultsByAttribute5.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByAttribute5.Axis.Y2.MajorGridLines.Visible = true;
            this.chartFaultsByAttribute5.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByAttribute5.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartFaultsByAttribute5.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByAttribute5.Axis.Y2.MinorGridLines.Visible = false;
            this.chartFaultsByAttribute5.Axis.Y2.TickmarkInterval = 10D;
            this.chartFaultsByAttribute5.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartFaultsByAttribute5.Axis.Y2.Visible = false;
            this.chartFaultsByAttribute5.Axis.Z.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByAttribute5.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
            this.chartFaultsByAttribute5.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByAttribute5.Axis.Z.Labels.ItemFormatString = "";
            this.chartFaultsByAttribute5.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByAttribute5.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByAttribute5.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByAttribute5.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.chartFaultsByAttribute5.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByAttribute5.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByAttribute5.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByAttribute5.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByAttribute5.Axis.Z.Labels.SeriesLabels.Visible = true;
            this.chartFaultsByAttribute5.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByAttribute5.Axis.Z.Labels.Visible = false;
            this.chartFaultsByAttribute5.Axis.Z.LineThickness = 1;
            this.chartFaultsByAttribute5.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByAttribute5.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartFaultsByAttribute5.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByAttribute5.Axis.Z.MajorGridLines.Visible = true;
            this.chartFaultsByAttribute5.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByAttribute5.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartFaultsByAttribute5.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByAttribute5.Axis.Z.MinorGridLines.Visible = false;
            this.chartFaultsByAttribute5.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartFaultsByAttribute5.Axis.Z.Visible = false;
            this.chartFaultsByAttribute5.Axis.Z2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByAttribute5.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
            this.chartFaultsByAttribute5.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByAttribute5.Axis.Z2.Labels.ItemFormatString = "";
            this.chartFaultsByAttribute5.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByAttribute5.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByAttribute5.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByAttribute5.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.chartFaultsByAttribute5.Axis.Z2.Labels.SeriesLabels.FormatString = "";
            this.chartFaultsByAttribute5.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByAttribute5.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByAttribute5.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByAttribute5.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByAttribute5.Axis.Z2.Labels.SeriesLabels.Visible = true;
            this.chartFaultsByAttribute5.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByAttribute5.Axis.Z2.Labels.Visible = false;
            this.chartFaultsByAttribute5.Axis.Z2.LineThickness = 1;
            this.chartFaultsByAttribute5.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByAttribute5.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartFaultsByAttribute5.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByAttribute5.Axis.Z2.MajorGridLines.Visible = true;
            this.chartFaultsByAttribute5.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByAttribute5.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartFaultsByAttribute5.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByAttribute5.Axis.Z2.MinorGridLines.Visible = false;
            this.chartFaultsByAttribute5.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartFaultsByAttribute5.Axis.Z2.Visible = false;
            this.chartFaultsByAttribute5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chartFaultsByAttribute5.ColorModel.AlphaLevel = ((byte)(150));
            this.chartFaultsByAttribute5.ColorModel.ColorBegin = System.Drawing.Color.Pink;
            this.chartFaultsByAttribute5.ColorModel.ColorEnd = System.Drawing.Color.DarkRed;
            this.chartFaultsByAttribute5.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
            this.chartFaultsByAttribute5.Effects.Effects.Add(gradientEffect1);
            this.chartFaultsByAttribute5.EmptyChartText = "No Data to Display";
            this.chartFaultsByAttribute5.Legend.Location = Infragistics.UltraChart.Shared.Styles.LegendLocation.Bottom;
            this.chartFaultsByAttribute5.Legend.Visible = true;
            this.chartFaultsByAttribute5.Location = new System.Drawing.Point(238, 403);
            this.chartFaultsByAttribute5.Name = "chartFaultsByAttribute5";
            this.chartFaultsByAttribute5.Size = new System.Drawing.Size(400, 375);
            this.chartFaultsByAttribute5.TabIndex = 21;
            this.chartFaultsByAttribute5.TitleTop.Text = "Faults Created for Attribute 5";
            this.chartFaultsByAttribute5.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
            this.chartFaultsByAttribute5.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
            this.chartFaultsByAttribute5.InvalidDataReceived += new Infragistics.UltraChart.Shared.Events.ChartDataInvalidEventHandler(this.charts_InvalidDataReceived);
            // 
            // chartFaultsByPerson
            // 
            this.chartFaultsByPerson.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.BarChart;
            this.chartFaultsByPerson.Axis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
            paintElement2.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            paintElement2.Fill = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
            this.chartFaultsByPerson.Axis.PE = paintElement2;
            this.chartFaultsByPerson.Axis.X.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByPerson.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
            this.chartFaultsByPerson.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByPerson.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.chartFaultsByPerson.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByPerson.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByPerson.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByPerson.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.chartFaultsByPerson.Axis.X.Labels.SeriesLabels.FormatString = "";
            this.chartFaultsByPerson.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByPerson.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByPerson.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByPerson.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByPerson.Axis.X.Labels.SeriesLabels.Visible = true;
            this.chartFaultsByPerson.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByPerson.Axis.X.Labels.Visible = true;
            this.chartFaultsByPerson.Axis.X.LineThickness = 1;
            this.chartFaultsByPerson.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByPerson.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartFaultsByPerson.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByPerson.Axis.X.MajorGridLines.Visible = true;
            this.chartFaultsByPerson.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByPerson.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartFaultsByPerson.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByPerson.Axis.X.MinorGridLines.Visible = false;
            this.chartFaultsByPerson.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartFaultsByPerson.Axis.X.Visible = true;
            this.chartFaultsByPerson.Axis.X2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByPerson.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
            this.chartFaultsByPerson.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByPerson.Axis.X2.Labels.ItemFormatString = "";
            this.chartFaultsByPerson.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByPerson.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByPerson.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByPerson.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.chartFaultsByPerson.Axis.X2.Labels.SeriesLabels.FormatString = "";
            this.chartFaultsByPerson.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByPerson.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByPerson.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByPerson.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByPerson.Axis.X2.Labels.SeriesLabels.Visible = true;
            this.chartFaultsByPerson.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByPerson.Axis.X2.Labels.Visible = false;
            this.chartFaultsByPerson.Axis.X2.LineThickness = 1;
            this.chartFaultsByPerson.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByPerson.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartFaultsByPerson.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByPerson.Axis.X2.MajorGridLines.Visible = true;
            this.chartFaultsByPerson.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByPerson.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartFaultsByPerson.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByPerson.Axis.X2.MinorGridLines.Visible = false;
            this.chartFaultsByPerson.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartFaultsByPerson.Axis.X2.Visible = false;
            this.chartFaultsByPerson.Axis.Y.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByPerson.Axis.Y.Labels.FontColor = System.Drawing.Color.DimGray;
            this.chartFaultsByPerson.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByPerson.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.chartFaultsByPerson.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByPerson.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByPerson.Axis.Y.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByPerson.Axis.Y.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.chartFaultsByPerson.Axis.Y.Labels.SeriesLabels.FormatString = "";
            this.chartFaultsByPerson.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByPerson.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByPerson.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByPerson.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByPerson.Axis.Y.Labels.SeriesLabels.Visible = true;
            this.chartFaultsByPerson.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByPerson.Axis.Y.Labels.Visible = true;
            this.chartFaultsByPerson.Axis.Y.LineThickness = 1;
            this.chartFaultsByPerson.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByPerson.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartFaultsByPerson.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByPerson.Axis.Y.MajorGridLines.Visible = true;
            this.chartFaultsByPerson.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByPerson.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartFaultsByPerson.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByPerson.Axis.Y.MinorGridLines.Visible = false;
            this.chartFaultsByPerson.Axis.Y.TickmarkInterval = 50D;
            this.chartFaultsByPerson.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartFaultsByPerson.Axis.Y.Visible = true;
            this.chartFaultsByPerson.Axis.Y2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByPerson.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
            this.chartFaultsByPerson.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByPerson.Axis.Y2.Labels.ItemFormatString = "";
            this.chartFaultsByPerson.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByPerson.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByPerson.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByPerson.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.chartFaultsByPerson.Axis.Y2.Labels.SeriesLabels.FormatString = "";
            this.chartFaultsByPerson.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByPerson.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByPerson.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByPerson.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByPerson.Axis.Y2.Labels.SeriesLabels.Visible = true;
            this.chartFaultsByPerson.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByPerson.Axis.Y2.Labels.Visible = false;
            this.chartFaultsByPerson.Axis.Y2.LineThickness = 1;
            this.chartFaultsByPerson.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByPerson.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartFaultsByPerson.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByPerson.Axis.Y2.MajorGridLines.Visible = true;
            this.chartFaultsByPerson.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByPerson.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartFaultsByPerson.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByPerson.Axis.Y2.MinorGridLines.Visible = false;
            this.chartFaultsByPerson.Axis.Y2.TickmarkInterval = 50D;
            this.chartFaultsByPerson.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartFaultsByPerson.Axis.Y2.Visible = false;
            this.chartFaultsByPerson.Axis.Z.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByPerson.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
            this.chartFaultsByPerson.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByPerson.Axis.Z.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.chartFaultsByPerson.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByPerson.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByPerson.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByPerson.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.chartFaultsByPerson.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByPerson.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByPerson.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByPerson.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByPerson.Axis.Z.Labels.SeriesLabels.Visible = true;
            this.chartFaultsByPerson.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByPerson.Axis.Z.Labels.Visible = false;
            this.chartFaultsByPerson.Axis.Z.LineThickness = 1;
            this.chartFaultsByPerson.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByPerson.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartFaultsByPerson.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByPerson.Axis.Z.MajorGridLines.Visible = true;
            this.chartFaultsByPerson.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByPerson.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartFaultsByPerson.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByPerson.Axis.Z.MinorGridLines.Visible = false;
            this.chartFaultsByPerson.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartFaultsByPerson.Axis.Z.Visible = false;
            this.chartFaultsByPerson.Axis.Z2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByPerson.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
            this.chartFaultsByPerson.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByPerson.Axis.Z2.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.chartFaultsByPerson.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByPerson.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByPerson.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByPerson.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.chartFaultsByPerson.Axis.Z2.Labels.SeriesLabels.FormatString = "";
            this.chartFaultsByPerson.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByPerson.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByPerson.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByPerson.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByPerson.Axis.Z2.Labels.SeriesLabels.Visible = true;
            this.chartFaultsByPerson.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByPerson.Axis.Z2.Labels.Visible = false;
            this.chartFaultsByPerson.Axis.Z2.LineThickness = 1;
            this.chartFaultsByPerson.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByPerson.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartFaultsByPerson.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByPerson.Axis.Z2.MajorGridLines.Visible = true;
            this.chartFaultsByPerson.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByPerson.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartFaultsByPerson.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByPerson.Axis.Z2.MinorGridLines.Visible = false;
            this.chartFaultsByPerson.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartFaultsByPerson.Axis.Z2.Visible = false;
            this.chartFaultsByPerson.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chartFaultsByPerson.ColorModel.AlphaLevel = ((byte)(150));
            this.chartFaultsByPerson.ColorModel.ColorBegin = System.Drawing.Color.Maroon;
            this.chartFaultsByPerson.ColorModel.ColorEnd = System.Drawing.Color.LightPink;
            this.chartFaultsByPerson.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
            this.chartFaultsByPerson.Effects.Effects.Add(gradientEffect2);
            this.chartFaultsByPerson.EmptyChartText = "No Data to Display";
            this.chartFaultsByPerson.Legend.Location = Infragistics.UltraChart.Shared.Styles.LegendLocation.Bottom;
            this.chartFaultsByPerson.Legend.Visible = true;
            this.chartFaultsByPerson.Location = new System.Drawing.Point(238, 14);
            this.chartFaultsByPerson.Name = "chartFaultsByPerson";
            this.chartFaultsByPerson.Size = new System.Drawing.Size(400, 375);
            this.chartFaultsByPerson.TabIndex = 19;
            this.chartFaultsByPerson.TitleTop.Text = "Faults assigned to Person";
            this.chartFaultsByPerson.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
            this.chartFaultsByPerson.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
            this.chartFaultsByPerson.InvalidDataReceived += new Infragistics.UltraChart.Shared.Events.ChartDataInvalidEventHandler(this.charts_InvalidDataReceived);
            // 
            // lblNoFaults
            // 
            this.lblNoFaults.AutoSize = true;
            this.lblNoFaults.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoFaults.Location = new System.Drawing.Point(477, 217);
            this.lblNoFaults.Name = "lblNoFaults";
            this.lblNoFaults.Size = new System.Drawing.Size(280, 18);
            this.lblNoFaults.TabIndex = 24;
            this.lblNoFaults.Text = "No Faults have been Defined Yet";
            this.lblNoFaults.Visible = false;
            // 
            // bnRefresh
            // 
            appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.Refresh;
            this.bnRefresh.Appearance = appearance4;
            this.bnRefresh.Location = new System.Drawing.Point(60, 14);
            this.bnRefresh.Name = "bnRefresh";
            this.bnRefresh.Size = new System.Drawing.Size(95, 41);
            this.bnRefresh.TabIndex = 25;
            this.bnRefresh.Text = "Refresh";
            this.bnRefresh.Click += new System.EventHandler(this.bnRefresh_Click);
            // 
            // gridFaultsByPart
            // 
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridFaultsByPart.DisplayLayout.Appearance = appearance5;
            this.gridFaultsByPart.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridFaultsByPart.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFaultsByPart.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance6.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.gridFaultsByPart.DisplayLayout.GroupByBox.Appearance = appearance6;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridFaultsByPart.DisplayLayout.GroupByBox.BandLabelAppearance = appearance7;
            this.gridFaultsByPart.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFaultsByPart.DisplayLayout.GroupByBox.Hidden = true;
            appearance8.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance8.BackColor2 = System.Drawing.SystemColors.Control;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridFaultsByPart.DisplayLayout.GroupByBox.PromptAppearance = appearance8;
            this.gridFaultsByPart.DisplayLayout.MaxColScrollRegions = 1;
            this.gridFaultsByPart.DisplayLayout.MaxRowScrollRegions = 1;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridFaultsByPart.DisplayLayout.Override.ActiveCellAppearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.Highlight;
            appearance10.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridFaultsByPart.DisplayLayout.Override.ActiveRowAppearance = appearance10;
            this.gridFaultsByPart.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridFaultsByPart.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridFaultsByPart.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.gridFaultsByPart.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridFaultsByPart.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridFaultsByPart.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridFaultsByPart.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridFaultsByPart.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            this.gridFaultsByPart.DisplayLayout.Override.CardAreaAppearance = appearance11;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridFaultsByPart.DisplayLayout.Override.CellAppearance = appearance12;
            this.gridFaultsByPart.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridFaultsByPart.DisplayLayout.Override.CellPadding = 0;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.gridFaultsByPart.DisplayLayout.Override.GroupByRowAppearance = appearance13;
            appearance14.TextHAlignAsString = "Left";
            this.gridFaultsByPart.DisplayLayout.Override.HeaderAppearance = appearance14;
            this.gridFaultsByPart.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gridFaultsByPart.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            this.gridFaultsByPart.DisplayLayout.Override.RowAppearance = appearance15;
            this.gridFaultsByPart.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridFaultsByPart.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridFaultsByPart.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridFaultsByPart.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridFaultsByPart.DisplayLayout.Override.TemplateAddRowAppearance = appearance16;
            this.gridFaultsByPart.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridFaultsByPart.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridFaultsByPart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridFaultsByPart.Location = new System.Drawing.Point(644, 423);
            this.gridFaultsByPart.Name = "gridFaultsByPart";
            this.gridFaultsByPart.Size = new System.Drawing.Size(444, 355);
            this.gridFaultsByPart.TabIndex = 4;
            this.gridFaultsByPart.Text = "ultraGrid1";
            this.gridFaultsByPart.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridFaultsByPart_InitializeLayout);
            this.gridFaultsByPart.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridFaultsByPart_DoubleClickRow);
            // 
            // chartFaultsByAttribute6
            // 
            this.chartFaultsByAttribute6.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.BarChart;
            this.chartFaultsByAttribute6.Axis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
            paintElement3.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            paintElement3.Fill = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
            this.chartFaultsByAttribute6.Axis.PE = paintElement3;
            this.chartFaultsByAttribute6.Axis.X.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByAttribute6.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
            this.chartFaultsByAttribute6.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByAttribute6.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.chartFaultsByAttribute6.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByAttribute6.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByAttribute6.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByAttribute6.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.chartFaultsByAttribute6.Axis.X.Labels.SeriesLabels.FormatString = "";
            this.chartFaultsByAttribute6.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByAttribute6.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByAttribute6.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByAttribute6.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByAttribute6.Axis.X.Labels.SeriesLabels.Visible = true;
            this.chartFaultsByAttribute6.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByAttribute6.Axis.X.Labels.Visible = true;
            this.chartFaultsByAttribute6.Axis.X.LineThickness = 1;
            this.chartFaultsByAttribute6.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByAttribute6.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartFaultsByAttribute6.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByAttribute6.Axis.X.MajorGridLines.Visible = true;
            this.chartFaultsByAttribute6.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByAttribute6.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartFaultsByAttribute6.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByAttribute6.Axis.X.MinorGridLines.Visible = false;
            this.chartFaultsByAttribute6.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartFaultsByAttribute6.Axis.X.Visible = true;
            this.chartFaultsByAttribute6.Axis.X2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByAttribute6.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
            this.chartFaultsByAttribute6.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByAttribute6.Axis.X2.Labels.ItemFormatString = "";
            this.chartFaultsByAttribute6.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByAttribute6.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByAttribute6.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByAttribute6.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.chartFaultsByAttribute6.Axis.X2.Labels.SeriesLabels.FormatString = "";
            this.chartFaultsByAttribute6.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByAttribute6.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByAttribute6.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByAttribute6.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByAttribute6.Axis.X2.Labels.SeriesLabels.Visible = true;
            this.chartFaultsByAttribute6.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByAttribute6.Axis.X2.Labels.Visible = false;
            this.chartFaultsByAttribute6.Axis.X2.LineThickness = 1;
            this.chartFaultsByAttribute6.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByAttribute6.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartFaultsByAttribute6.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByAttribute6.Axis.X2.MajorGridLines.Visible = true;
            this.chartFaultsByAttribute6.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByAttribute6.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartFaultsByAttribute6.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByAttribute6.Axis.X2.MinorGridLines.Visible = false;
            this.chartFaultsByAttribute6.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartFaultsByAttribute6.Axis.X2.Visible = false;
            this.chartFaultsByAttribute6.Axis.Y.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByAttribute6.Axis.Y.Labels.FontColor = System.Drawing.Color.DimGray;
            this.chartFaultsByAttribute6.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByAttribute6.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.chartFaultsByAttribute6.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByAttribute6.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByAttribute6.Axis.Y.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByAttribute6.Axis.Y.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.chartFaultsByAttribute6.Axis.Y.Labels.SeriesLabels.FormatString = "";
            this.chartFaultsByAttribute6.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByAttribute6.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByAttribute6.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByAttribute6.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByAttribute6.Axis.Y.Labels.SeriesLabels.Visible = true;
            this.chartFaultsByAttribute6.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByAttribute6.Axis.Y.Labels.Visible = true;
            this.chartFaultsByAttribute6.Axis.Y.LineThickness = 1;
            this.chartFaultsByAttribute6.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByAttribute6.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartFaultsByAttribute6.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByAttribute6.Axis.Y.MajorGridLines.Visible = true;
            this.chartFaultsByAttribute6.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByAttribute6.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartFaultsByAttribute6.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByAttribute6.Axis.Y.MinorGridLines.Visible = false;
            this.chartFaultsByAttribute6.Axis.Y.TickmarkInterval = 10D;
            this.chartFaultsByAttribute6.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartFaultsByAttribute6.Axis.Y.Visible = true;
            this.chartFaultsByAttribute6.Axis.Y2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByAttribute6.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
            this.chartFaultsByAttribute6.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByAttribute6.Axis.Y2.Labels.ItemFormatString = "";
            this.chartFaultsByAttribute6.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByAttribute6.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByAttribute6.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByAttribute6.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.chartFaultsByAttribute6.Axis.Y2.Labels.SeriesLabels.FormatString = "";
            this.chartFaultsByAttribute6.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByAttribute6.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByAttribute6.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByAttribute6.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByAttribute6.Axis.Y2.Labels.SeriesLabels.Visible = true;
            this.chartFaultsByAttribute6.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByAttribute6.Axis.Y2.Labels.Visible = false;
            this.chartFaultsByAttribute6.Axis.Y2.LineThickness = 1;
            this.chartFaultsByAttribute6.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByAttribute6.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartFaultsByAttribute6.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByAttribute6.Axis.Y2.MajorGridLines.Visible = true;
            this.chartFaultsByAttribute6.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByAttribute6.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartFaultsByAttribute6.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByAttribute6.Axis.Y2.MinorGridLines.Visible = false;
            this.chartFaultsByAttribute6.Axis.Y2.TickmarkInterval = 10D;
            this.chartFaultsByAttribute6.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartFaultsByAttribute6.Axis.Y2.Visible = false;
            this.chartFaultsByAttribute6.Axis.Z.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByAttribute6.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
            this.chartFaultsByAttribute6.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByAttribute6.Axis.Z.Labels.ItemFormatString = "";
            this.chartFaultsByAttribute6.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByAttribute6.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByAttribute6.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByAttribute6.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.chartFaultsByAttribute6.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByAttribute6.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByAttribute6.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByAttribute6.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByAttribute6.Axis.Z.Labels.SeriesLabels.Visible = true;
            this.chartFaultsByAttribute6.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByAttribute6.Axis.Z.Labels.Visible = false;
            this.chartFaultsByAttribute6.Axis.Z.LineThickness = 1;
            this.chartFaultsByAttribute6.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByAttribute6.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartFaultsByAttribute6.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByAttribute6.Axis.Z.MajorGridLines.Visible = true;
            this.chartFaultsByAttribute6.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByAttribute6.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartFaultsByAttribute6.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByAttribute6.Axis.Z.MinorGridLines.Visible = false;
            this.chartFaultsByAttribute6.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartFaultsByAttribute6.Axis.Z.Visible = false;
            this.chartFaultsByAttribute6.Axis.Z2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByAttribute6.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
            this.chartFaultsByAttribute6.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByAttribute6.Axis.Z2.Labels.ItemFormatString = "";
            this.chartFaultsByAttribute6.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByAttribute6.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByAttribute6.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartFaultsByAttribute6.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.chartFaultsByAttribute6.Axis.Z2.Labels.SeriesLabels.FormatString = "";
            this.chartFaultsByAttribute6.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartFaultsByAttribute6.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartFaultsByAttribute6.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartFaultsByAttribute6.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByAttribute6.Axis.Z2.Labels.SeriesLabels.Visible = true;
            this.chartFaultsByAttribute6.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartFaultsByAttribute6.Axis.Z2.Labels.Visible = false;
            this.chartFaultsByAttribute6.Axis.Z2.LineThickness = 1;
            this.chartFaultsByAttribute6.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByAttribute6.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartFaultsByAttribute6.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByAttribute6.Axis.Z2.MajorGridLines.Visible = true;
            this.chartFaultsByAttribute6.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartFaultsByAttribute6.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartFaultsByAttribute6.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.chartFaultsByAttribute6.Axis.Z2.MinorGridLines.Visible = false;
            this.chartFaultsByAttribute6.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartFaultsByAttribute6.Axis.Z2.Visible = false;
            this.chartFaultsByAttribute6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chartFaultsByAttribute6.ColorModel.AlphaLevel = ((byte)(150));
            this.chartFaultsByAttribute6.ColorModel.ColorBegin = System.Drawing.Color.Empty;
            this.chartFaultsByAttribute6.ColorModel.ColorEnd = System.Drawing.Color.Empty;
            this.chartFaultsByAttribute6.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
            this.chartFaultsByAttribute6.Effects.Effects.Add(gradientEffect3);
            this.chartFaultsByAttribute6.EmptyChartText = "No Data to Display";
            this.chartFaultsByAttribute6.Legend.Location = Infragistics.UltraChart.Shared.Styles.LegendLocation.Bottom;
            this.chartFaultsByAttribute6.Legend.Visible = true;
            this.chartFaultsByAttribute6.Location = new System.Drawing.Point(644, 14);
            this.chartFaultsByAttribute6.Name = "chartFaultsByAttribute6";
            this.chartFaultsByAttribute6.Size = new System.Drawing.Size(444, 375);
            this.chartFaultsByAttribute6.TabIndex = 22;
            this.chartFaultsByAttribute6.TitleTop.Text = "Faults Created for Attribute 6";
            this.chartFaultsByAttribute6.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
            this.chartFaultsByAttribute6.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
            this.chartFaultsByAttribute6.InvalidDataReceived += new Infragistics.UltraChart.Shared.Events.ChartDataInvalidEventHandler(this.charts_InvalidDataReceived);
            // 
            // ultraLabel9
            // 
            appearance17.FontData.UnderlineAsString = "True";
            appearance17.ForeColor = System.Drawing.Color.Black;
            this.ultraLabel9.Appearance = appearance17;
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(644, 403);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(78, 14);
            this.ultraLabel9.TabIndex = 26;
            this.ultraLabel9.Text = "Faults per Part";
            // 
            // cbIncludeCompletedFaults
            // 
            this.cbIncludeCompletedFaults.AutoSize = true;
            this.cbIncludeCompletedFaults.Location = new System.Drawing.Point(918, 403);
            this.cbIncludeCompletedFaults.Name = "cbIncludeCompletedFaults";
            this.cbIncludeCompletedFaults.Size = new System.Drawing.Size(145, 17);
            this.cbIncludeCompletedFaults.TabIndex = 27;
            this.cbIncludeCompletedFaults.Text = "Include Completed Faults";
            this.cbIncludeCompletedFaults.UseVisualStyleBackColor = true;
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2});
            // 
            // FaultsDashboardPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbIncludeCompletedFaults);
            this.Controls.Add(this.ultraLabel9);
            this.Controls.Add(this.gridFaultsByPart);
            this.Controls.Add(this.bnRefresh);
            this.Controls.Add(this.lblNoFaults);
            this.Controls.Add(this.chartFaultsByAttribute5);
            this.Controls.Add(this.chartFaultsByAttribute6);
            this.Controls.Add(this.chartFaultsByPerson);
            this.Controls.Add(this.panelFaultPriority);
            this.Controls.Add(this.panelFaultStatus);
            this.Controls.Add(this.panel2);
            this.Name = "FaultsDashboardPanel";
            this.Size = new System.Drawing.Size(1100, 800);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelFaultStatus.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panelFaultPriority.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartFaultsByAttribute5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartFaultsByPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFaultsByPart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartFaultsByAttribute6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
