using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    partial class FormComponentProperties
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new global::System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Circuit");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Session");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Chassis");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Distance");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Running Total");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Factored Distance");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Running Total 2");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Parent Component");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Driver");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Position");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Starts");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Duration");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("User");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Comment");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("flag", 0);
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Date");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Circuit");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Session");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Chassis");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Distance");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Running Total");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Factored Distance");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Running Total 2");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Parent Component");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Driver");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Position");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Starts");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Duration");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("User");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Comment");
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo8 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Click to add a new value for this Calibration \\ Component", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Click to delete the currently selected calibration value", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Click to delete the currently selected calibration value", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Click to delete the currently selected calibration value", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo7 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Click to add a new value for this Calibration \\ Component", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Value");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Distance");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Factored Distance");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Notes");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Running Total");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Date");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Value");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Distance");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Factored Distance");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Notes");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Running Total");
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Select the calibration for which values should be displayed", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FormComponentProperties));
            Infragistics.Win.Appearance appearance140 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Click to remove a session from this component", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo9 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Click to add a session to this component", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance142 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("When checked the component may be accident damaged and requires inspection", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo10 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Next instance of this Component", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance143 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo11 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Previous Instance of this Component", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance144 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance145 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance146 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance147 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance148 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance149 = new Infragistics.Win.Appearance("documents");
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance150 = new Infragistics.Win.Appearance("notes");
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance151 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance152 = new Infragistics.Win.Appearance("faults");
            Infragistics.Win.Appearance appearance153 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance154 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo12 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Select the current state to be applied to this component", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo13 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This part and all component instances are not lifed", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo14 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This part and all component instances are not lifed", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo15 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Select the current state to be applied to this component", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance155 = new Infragistics.Win.Appearance();
            this.utpcLifeValues = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelCycles = new System.Windows.Forms.Panel();
            this.nupCycles = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.lblUsageData = new System.Windows.Forms.Label();
            this.bnDocuments = new Infragistics.Win.Misc.UltraButton();
            this.lblMessage = new System.Windows.Forms.Label();
            this.nupStarts = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.ntbTime2LeftHours = new Common.NumericTextBox();
            this.ntbTime1LimitHours = new Common.NumericTextBox();
            this.lblTime2Left = new System.Windows.Forms.Label();
            this.lblTime2 = new System.Windows.Forms.Label();
            this.lblTestTimeUnitsMinutes = new System.Windows.Forms.Label();
            this.ntbTime1LeftMinutes = new Common.NumericTextBox();
            this.lblTime2Limit = new System.Windows.Forms.Label();
            this.lblTime1Limit = new System.Windows.Forms.Label();
            this.ntbTime2LimitMinutes = new Common.NumericTextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.ntbTime2LeftMinutes = new Common.NumericTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.ntbTime2LimitHours = new Common.NumericTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblTestTimeUnitsHours = new System.Windows.Forms.Label();
            this.lblRaceTimeUnitsHours = new System.Windows.Forms.Label();
            this.bnServiceSheets = new Infragistics.Win.Misc.UltraButton();
            this.ntbTime1LimitMinutes = new Common.NumericTextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.lblTime1Left = new System.Windows.Forms.Label();
            this.ntbTime2Minutes = new Common.NumericTextBox();
            this.lblRaceTimeUnitsMinutes = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.ntbTime1LeftHours = new Common.NumericTextBox();
            this.lblPartImage = new System.Windows.Forms.Label();
            this.ntbTime2Hours = new Common.NumericTextBox();
            this.bnPartsCatalogue = new Infragistics.Win.Misc.UltraButton();
            this.lblTime2Run = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.bnTechnicalDrawing = new Infragistics.Win.Misc.UltraButton();
            this.dtpExpiryDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.lblExpiryDate = new System.Windows.Forms.Label();
            this.pbPartImage = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ntbTime1Minutes = new Common.NumericTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.ntbRun = new Common.NumericTextBox();
            this.ntbTime1Hours = new Common.NumericTextBox();
            this.labelRunFactored = new System.Windows.Forms.Label();
            this.lblTime1 = new System.Windows.Forms.Label();
            this.ntbFactored = new Common.NumericTextBox();
            this.bnUnlock = new Infragistics.Win.Misc.UltraButton();
            this.panelLifeValues = new System.Windows.Forms.Panel();
            this.ntbFactoredRaceLeft = new Common.NumericTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.ntbFactoredRaceLimit = new Common.NumericTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ntbLimit1Limit = new Common.NumericTextBox();
            this.ntbLimit2Left = new Common.NumericTextBox();
            this.lblLimit2Left = new System.Windows.Forms.Label();
            this.ntbLimit2Limit = new Common.NumericTextBox();
            this.ntbLimit1Left = new Common.NumericTextBox();
            this.lblLimit2Limit = new System.Windows.Forms.Label();
            this.lblLimit1Left = new System.Windows.Forms.Label();
            this.lblLimit1Limit = new System.Windows.Forms.Label();
            this.utpcGeneral = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tbUiilNotes = new System.Windows.Forms.TextBox();
            this.lblUiilNotes = new System.Windows.Forms.Label();
            this.tbIssueNumber = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.comboTeam = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tbBatchNumber = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.comboOwnerDepartment = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label30 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.ntbWeight = new Common.NumericTextBox();
            this.lblBarcode = new System.Windows.Forms.Label();
            this.tbBarcode = new System.Windows.Forms.TextBox();
            this.uceUnitPrice = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.label27 = new System.Windows.Forms.Label();
            this.utpcChecks = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblNoChecks = new System.Windows.Forms.Label();
            this.utpcHistory = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cmsHistory = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.csmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportXPS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.addSessionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeSessionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGotoSessionHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiServiceSheet = new System.Windows.Forms.ToolStripMenuItem();
            this.gridHistory = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraCalcManager1 = new Infragistics.Win.UltraWinCalcManager.UltraCalcManager(this.components);
            this.dsHistory = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.panelTargetTop = new System.Windows.Forms.Panel();
            this.lblCarriedForward = new Infragistics.Win.Misc.UltraLabel();
            this.tbDistanceShown = new System.Windows.Forms.TextBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.dteHistoryBaseDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.utpcExtensionFields = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugbExtensionFields = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblComponentExtensions = new System.Windows.Forms.Label();
            this.utpcDocuments = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.documentsControl1 = new CALDARIO.LifeCheck.DocumentsControl();
            this.utpcNotes = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.notesControl1 = new CALDARIO.LifeCheck.NotesControl();
            this.utpcCalibrations = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelCalibrations = new System.Windows.Forms.Panel();
            this.bnCalibrationUpdateLimits = new Infragistics.Win.Misc.UltraButton();
            this.lblUnits = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.lblMaximum = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.lblMinimum = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.bnCalibrationGraph = new Infragistics.Win.Misc.UltraButton();
            this.bnCalibrationEdit = new Infragistics.Win.Misc.UltraButton();
            this.bnCalibrationDelete = new Infragistics.Win.Misc.UltraButton();
            this.bnCalibrationAdd = new Infragistics.Win.Misc.UltraButton();
            this.gridCalibrationValues = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cmsCalibrations = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCalibrationsExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCalibrationsExportPdf = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCalibrationsExportXps = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCalibrationsAddValue = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCalibrationsEditValue = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCalibrationsDeleteValue = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCalibrationsGraph = new System.Windows.Forms.ToolStripMenuItem();
            this.udsCalibrations = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.comboCalibrations = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.utpcFaults = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ullFaultTrackingLicense = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.faultsGridUserControl1 = new CALDARIO.LifeCheck.UserControls.FaultsGridUserControl();
            this.panelFaultsTop = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.bnRemoveSession = new Infragistics.Win.Misc.UltraButton();
            this.bnAddSession = new Infragistics.Win.Misc.UltraButton();
            this.bnPart = new Infragistics.Win.Misc.UltraButton();
            this.tbLifeCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbAccident = new System.Windows.Forms.CheckBox();
            this.tbDateAdded = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.bnNextComponent = new Infragistics.Win.Misc.UltraButton();
            this.bnPrevComponent = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOk = new Infragistics.Win.Misc.UltraButton();
            this.tbClass = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.ddlStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.nupSundryCount = new System.Windows.Forms.NumericUpDown();
            this.lblSundryCount = new System.Windows.Forms.Label();
            this.tbLocation = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbPartNumber = new System.Windows.Forms.TextBox();
            this.lblPartNumber = new System.Windows.Forms.Label();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.cbSingleUse = new System.Windows.Forms.CheckBox();
            this.cbNonLifedPart = new System.Windows.Forms.CheckBox();
            this.comboDirection = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.bnExport = new Infragistics.Win.Misc.UltraButton();
            this.label19 = new System.Windows.Forms.Label();
            this.tbAdditionalInformation = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbParentAssembly = new System.Windows.Forms.TextBox();
            this.lblDirection = new System.Windows.Forms.Label();
            this.utpcLifeValues.SuspendLayout();
            this.panelCycles.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.nupCycles)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.nupStarts)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dtpExpiryDate)).BeginInit();
            this.panelLifeValues.SuspendLayout();
            this.utpcGeneral.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.comboTeam)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.comboOwnerDepartment)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.uceUnitPrice)).BeginInit();
            this.utpcChecks.SuspendLayout();
            this.utpcHistory.SuspendLayout();
            this.cmsHistory.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridHistory)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.ultraCalcManager1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dsHistory)).BeginInit();
            this.panelTargetTop.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.dteHistoryBaseDate)).BeginInit();
            this.utpcExtensionFields.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.ugbExtensionFields)).BeginInit();
            this.utpcDocuments.SuspendLayout();
            this.utpcNotes.SuspendLayout();
            this.utpcCalibrations.SuspendLayout();
            this.panelCalibrations.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridCalibrationValues)).BeginInit();
            this.cmsCalibrations.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.udsCalibrations)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.comboCalibrations)).BeginInit();
            this.utpcFaults.SuspendLayout();
            this.panelFaultsTop.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.ddlStatus)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.nupSundryCount)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.comboDirection)).BeginInit();
            this.SuspendLayout();
            // 
            // utpcLifeValues
            // 
            this.utpcLifeValues.Controls.Add(this.panelCycles);
            this.utpcLifeValues.Controls.Add(this.lblUsageData);
            this.utpcLifeValues.Controls.Add(this.bnDocuments);
            this.utpcLifeValues.Controls.Add(this.lblMessage);
            this.utpcLifeValues.Controls.Add(this.nupStarts);
            this.utpcLifeValues.Controls.Add(this.label9);
            this.utpcLifeValues.Controls.Add(this.ntbTime2LeftHours);
            this.utpcLifeValues.Controls.Add(this.ntbTime1LimitHours);
            this.utpcLifeValues.Controls.Add(this.lblTime2Left);
            this.utpcLifeValues.Controls.Add(this.lblTime2);
            this.utpcLifeValues.Controls.Add(this.lblTestTimeUnitsMinutes);
            this.utpcLifeValues.Controls.Add(this.ntbTime1LeftMinutes);
            this.utpcLifeValues.Controls.Add(this.lblTime2Limit);
            this.utpcLifeValues.Controls.Add(this.lblTime1Limit);
            this.utpcLifeValues.Controls.Add(this.ntbTime2LimitMinutes);
            this.utpcLifeValues.Controls.Add(this.label31);
            this.utpcLifeValues.Controls.Add(this.ntbTime2LeftMinutes);
            this.utpcLifeValues.Controls.Add(this.label14);
            this.utpcLifeValues.Controls.Add(this.label23);
            this.utpcLifeValues.Controls.Add(this.ntbTime2LimitHours);
            this.utpcLifeValues.Controls.Add(this.label18);
            this.utpcLifeValues.Controls.Add(this.label22);
            this.utpcLifeValues.Controls.Add(this.lblTestTimeUnitsHours);
            this.utpcLifeValues.Controls.Add(this.lblRaceTimeUnitsHours);
            this.utpcLifeValues.Controls.Add(this.bnServiceSheets);
            this.utpcLifeValues.Controls.Add(this.ntbTime1LimitMinutes);
            this.utpcLifeValues.Controls.Add(this.label24);
            this.utpcLifeValues.Controls.Add(this.lblTime1Left);
            this.utpcLifeValues.Controls.Add(this.ntbTime2Minutes);
            this.utpcLifeValues.Controls.Add(this.lblRaceTimeUnitsMinutes);
            this.utpcLifeValues.Controls.Add(this.label25);
            this.utpcLifeValues.Controls.Add(this.ntbTime1LeftHours);
            this.utpcLifeValues.Controls.Add(this.lblPartImage);
            this.utpcLifeValues.Controls.Add(this.ntbTime2Hours);
            this.utpcLifeValues.Controls.Add(this.bnPartsCatalogue);
            this.utpcLifeValues.Controls.Add(this.lblTime2Run);
            this.utpcLifeValues.Controls.Add(this.label21);
            this.utpcLifeValues.Controls.Add(this.bnTechnicalDrawing);
            this.utpcLifeValues.Controls.Add(this.dtpExpiryDate);
            this.utpcLifeValues.Controls.Add(this.lblExpiryDate);
            this.utpcLifeValues.Controls.Add(this.pbPartImage);
            this.utpcLifeValues.Controls.Add(this.ntbTime1Minutes);
            this.utpcLifeValues.Controls.Add(this.label4);
            this.utpcLifeValues.Controls.Add(this.label20);
            this.utpcLifeValues.Controls.Add(this.ntbRun);
            this.utpcLifeValues.Controls.Add(this.ntbTime1Hours);
            this.utpcLifeValues.Controls.Add(this.labelRunFactored);
            this.utpcLifeValues.Controls.Add(this.lblTime1);
            this.utpcLifeValues.Controls.Add(this.ntbFactored);
            this.utpcLifeValues.Controls.Add(this.bnUnlock);
            this.utpcLifeValues.Controls.Add(this.panelLifeValues);
            this.utpcLifeValues.Location = new global::System.Drawing.Point(1, 31);
            this.utpcLifeValues.Name = "utpcLifeValues";
            this.utpcLifeValues.Size = new global::System.Drawing.Size(801, 342);
            // 
            // panelCycles
            // 
            this.panelCycles.Controls.Add(this.nupCycles);
            this.panelCycles.Controls.Add(this.label1);
            this.panelCycles.Location = new global::System.Drawing.Point(532, 13);
            this.panelCycles.Name = "panelCycles";
            this.panelCycles.Size = new global::System.Drawing.Size(146, 22);
            this.panelCycles.TabIndex = 33;
            // 
            // nupCycles
            // 
            this.nupCycles.BackColor = global::System.Drawing.SystemColors.Window;
            this.nupCycles.Location = new global::System.Drawing.Point(86, 0);
            this.nupCycles.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nupCycles.Name = "nupCycles";
            this.nupCycles.ReadOnly = true;
            this.nupCycles.Size = new global::System.Drawing.Size(57, 20);
            this.nupCycles.TabIndex = 32;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = global::System.Drawing.Color.Transparent;
            this.label1.Location = new global::System.Drawing.Point(1, 5);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(74, 13);
            this.label1.TabIndex = 31;
            this.label1.Text = "On/Off Count:";
            // 
            // lblUsageData
            // 
            this.lblUsageData.AutoSize = true;
            this.lblUsageData.BackColor = global::System.Drawing.Color.Transparent;
            this.lblUsageData.Location = new global::System.Drawing.Point(11, 256);
            this.lblUsageData.Name = "lblUsageData";
            this.lblUsageData.Size = new global::System.Drawing.Size(159, 13);
            this.lblUsageData.TabIndex = 28;
            this.lblUsageData.Text = "<Usage Information Goes Here>";
            // 
            // bnDocuments
            // 
            this.bnDocuments.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Bottom;
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Document_16;
            this.bnDocuments.Appearance = appearance1;
            this.bnDocuments.CausesValidation = false;
            this.bnDocuments.Location = new global::System.Drawing.Point(340, 296);
            this.bnDocuments.Name = "bnDocuments";
            this.bnDocuments.Size = new global::System.Drawing.Size(105, 28);
            this.bnDocuments.TabIndex = 27;
            this.bnDocuments.Text = "Documents";
            this.bnDocuments.Visible = false;
            this.bnDocuments.Click += new global::System.EventHandler(this.bnDocuments_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Bottom;
            this.lblMessage.AutoSize = true;
            this.lblMessage.BackColor = global::System.Drawing.Color.Transparent;
            this.lblMessage.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 14F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = global::System.Drawing.Color.Red;
            this.lblMessage.Location = new global::System.Drawing.Point(546, 272);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new global::System.Drawing.Size(222, 24);
            this.lblMessage.TabIndex = 26;
            this.lblMessage.Text = "Locked By <Department>";
            this.lblMessage.Visible = false;
            // 
            // nupStarts
            // 
            this.nupStarts.BackColor = global::System.Drawing.SystemColors.Window;
            this.nupStarts.Enabled = false;
            this.nupStarts.Location = new global::System.Drawing.Point(425, 15);
            this.nupStarts.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nupStarts.Name = "nupStarts";
            this.nupStarts.ReadOnly = true;
            this.nupStarts.Size = new global::System.Drawing.Size(57, 20);
            this.nupStarts.TabIndex = 11;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = global::System.Drawing.Color.Transparent;
            this.label9.Location = new global::System.Drawing.Point(369, 17);
            this.label9.Name = "label9";
            this.label9.Size = new global::System.Drawing.Size(40, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "Starts :";
            // 
            // ntbTime2LeftHours
            // 
            this.ntbTime2LeftHours.AllowSpace = false;
            this.ntbTime2LeftHours.BackColor = global::System.Drawing.SystemColors.Window;
            this.ntbTime2LeftHours.Location = new global::System.Drawing.Point(306, 213);
            this.ntbTime2LeftHours.Name = "ntbTime2LeftHours";
            this.ntbTime2LeftHours.ReadOnly = true;
            this.ntbTime2LeftHours.Size = new global::System.Drawing.Size(38, 20);
            this.ntbTime2LeftHours.TabIndex = 6;
            this.ntbTime2LeftHours.Text = "0";
            // 
            // ntbTime1LimitHours
            // 
            this.ntbTime1LimitHours.AllowSpace = false;
            this.ntbTime1LimitHours.BackColor = global::System.Drawing.SystemColors.Window;
            this.ntbTime1LimitHours.Location = new global::System.Drawing.Point(63, 187);
            this.ntbTime1LimitHours.Name = "ntbTime1LimitHours";
            this.ntbTime1LimitHours.ReadOnly = true;
            this.ntbTime1LimitHours.Size = new global::System.Drawing.Size(38, 20);
            this.ntbTime1LimitHours.TabIndex = 1;
            this.ntbTime1LimitHours.Text = "0";
            this.ntbTime1LimitHours.Leave += new global::System.EventHandler(this.ntbTime1Limit_Leave);
            // 
            // lblTime2Left
            // 
            this.lblTime2Left.AutoSize = true;
            this.lblTime2Left.BackColor = global::System.Drawing.Color.Transparent;
            this.lblTime2Left.Location = new global::System.Drawing.Point(258, 220);
            this.lblTime2Left.Name = "lblTime2Left";
            this.lblTime2Left.Size = new global::System.Drawing.Size(34, 13);
            this.lblTime2Left.TabIndex = 5;
            this.lblTime2Left.Text = "Left : ";
            // 
            // lblTime2
            // 
            this.lblTime2.AutoSize = true;
            this.lblTime2.BackColor = global::System.Drawing.Color.Transparent;
            this.lblTime2.Location = new global::System.Drawing.Point(307, 135);
            this.lblTime2.Name = "lblTime2";
            this.lblTime2.Size = new global::System.Drawing.Size(39, 13);
            this.lblTime2.TabIndex = 13;
            this.lblTime2.Text = "Time 2";
            // 
            // lblTestTimeUnitsMinutes
            // 
            this.lblTestTimeUnitsMinutes.AutoSize = true;
            this.lblTestTimeUnitsMinutes.BackColor = global::System.Drawing.Color.Transparent;
            this.lblTestTimeUnitsMinutes.Location = new global::System.Drawing.Point(438, 220);
            this.lblTestTimeUnitsMinutes.Name = "lblTestTimeUnitsMinutes";
            this.lblTestTimeUnitsMinutes.Size = new global::System.Drawing.Size(29, 13);
            this.lblTestTimeUnitsMinutes.TabIndex = 9;
            this.lblTestTimeUnitsMinutes.Text = "Mins";
            // 
            // ntbTime1LeftMinutes
            // 
            this.ntbTime1LeftMinutes.AllowSpace = false;
            this.ntbTime1LeftMinutes.BackColor = global::System.Drawing.SystemColors.Window;
            this.ntbTime1LeftMinutes.Location = new global::System.Drawing.Point(157, 216);
            this.ntbTime1LeftMinutes.Name = "ntbTime1LeftMinutes";
            this.ntbTime1LeftMinutes.ReadOnly = true;
            this.ntbTime1LeftMinutes.Size = new global::System.Drawing.Size(26, 20);
            this.ntbTime1LeftMinutes.TabIndex = 8;
            this.ntbTime1LeftMinutes.Text = "0";
            // 
            // lblTime2Limit
            // 
            this.lblTime2Limit.AutoSize = true;
            this.lblTime2Limit.BackColor = global::System.Drawing.Color.Transparent;
            this.lblTime2Limit.Location = new global::System.Drawing.Point(258, 189);
            this.lblTime2Limit.Name = "lblTime2Limit";
            this.lblTime2Limit.Size = new global::System.Drawing.Size(37, 13);
            this.lblTime2Limit.TabIndex = 0;
            this.lblTime2Limit.Text = "Limit : ";
            // 
            // lblTime1Limit
            // 
            this.lblTime1Limit.AutoSize = true;
            this.lblTime1Limit.BackColor = global::System.Drawing.Color.Transparent;
            this.lblTime1Limit.Location = new global::System.Drawing.Point(11, 193);
            this.lblTime1Limit.Name = "lblTime1Limit";
            this.lblTime1Limit.Size = new global::System.Drawing.Size(34, 13);
            this.lblTime1Limit.TabIndex = 0;
            this.lblTime1Limit.Text = "Limit :";
            // 
            // ntbTime2LimitMinutes
            // 
            this.ntbTime2LimitMinutes.AllowSpace = false;
            this.ntbTime2LimitMinutes.BackColor = global::System.Drawing.SystemColors.Window;
            this.ntbTime2LimitMinutes.Location = new global::System.Drawing.Point(406, 187);
            this.ntbTime2LimitMinutes.Name = "ntbTime2LimitMinutes";
            this.ntbTime2LimitMinutes.ReadOnly = true;
            this.ntbTime2LimitMinutes.Size = new global::System.Drawing.Size(26, 20);
            this.ntbTime2LimitMinutes.TabIndex = 3;
            this.ntbTime2LimitMinutes.Text = "0";
            this.ntbTime2LimitMinutes.Leave += new global::System.EventHandler(this.ntbTime2Limit_Leave);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = global::System.Drawing.Color.Transparent;
            this.label31.Location = new global::System.Drawing.Point(11, 162);
            this.label31.Name = "label31";
            this.label31.Size = new global::System.Drawing.Size(33, 13);
            this.label31.TabIndex = 8;
            this.label31.Text = "Run :";
            // 
            // ntbTime2LeftMinutes
            // 
            this.ntbTime2LeftMinutes.AllowSpace = false;
            this.ntbTime2LeftMinutes.BackColor = global::System.Drawing.SystemColors.Window;
            this.ntbTime2LeftMinutes.Location = new global::System.Drawing.Point(406, 217);
            this.ntbTime2LeftMinutes.Name = "ntbTime2LeftMinutes";
            this.ntbTime2LeftMinutes.ReadOnly = true;
            this.ntbTime2LeftMinutes.Size = new global::System.Drawing.Size(26, 20);
            this.ntbTime2LeftMinutes.TabIndex = 8;
            this.ntbTime2LeftMinutes.Text = "0";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = global::System.Drawing.Color.Transparent;
            this.label14.Location = new global::System.Drawing.Point(190, 190);
            this.label14.Name = "label14";
            this.label14.Size = new global::System.Drawing.Size(29, 13);
            this.label14.TabIndex = 4;
            this.label14.Text = "Mins";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = global::System.Drawing.Color.Transparent;
            this.label23.Location = new global::System.Drawing.Point(350, 192);
            this.label23.Name = "label23";
            this.label23.Size = new global::System.Drawing.Size(35, 13);
            this.label23.TabIndex = 2;
            this.label23.Text = "Hours";
            // 
            // ntbTime2LimitHours
            // 
            this.ntbTime2LimitHours.AllowSpace = false;
            this.ntbTime2LimitHours.BackColor = global::System.Drawing.SystemColors.Window;
            this.ntbTime2LimitHours.Location = new global::System.Drawing.Point(306, 187);
            this.ntbTime2LimitHours.Name = "ntbTime2LimitHours";
            this.ntbTime2LimitHours.ReadOnly = true;
            this.ntbTime2LimitHours.Size = new global::System.Drawing.Size(38, 20);
            this.ntbTime2LimitHours.TabIndex = 1;
            this.ntbTime2LimitHours.Text = "0";
            this.ntbTime2LimitHours.Leave += new global::System.EventHandler(this.ntbTime2Limit_Leave);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = global::System.Drawing.Color.Transparent;
            this.label18.Location = new global::System.Drawing.Point(438, 190);
            this.label18.Name = "label18";
            this.label18.Size = new global::System.Drawing.Size(29, 13);
            this.label18.TabIndex = 4;
            this.label18.Text = "Mins";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = global::System.Drawing.Color.Transparent;
            this.label22.Location = new global::System.Drawing.Point(107, 190);
            this.label22.Name = "label22";
            this.label22.Size = new global::System.Drawing.Size(35, 13);
            this.label22.TabIndex = 2;
            this.label22.Text = "Hours";
            // 
            // lblTestTimeUnitsHours
            // 
            this.lblTestTimeUnitsHours.AutoSize = true;
            this.lblTestTimeUnitsHours.BackColor = global::System.Drawing.Color.Transparent;
            this.lblTestTimeUnitsHours.Location = new global::System.Drawing.Point(350, 216);
            this.lblTestTimeUnitsHours.Name = "lblTestTimeUnitsHours";
            this.lblTestTimeUnitsHours.Size = new global::System.Drawing.Size(35, 13);
            this.lblTestTimeUnitsHours.TabIndex = 7;
            this.lblTestTimeUnitsHours.Text = "Hours";
            // 
            // lblRaceTimeUnitsHours
            // 
            this.lblRaceTimeUnitsHours.AutoSize = true;
            this.lblRaceTimeUnitsHours.BackColor = global::System.Drawing.Color.Transparent;
            this.lblRaceTimeUnitsHours.Location = new global::System.Drawing.Point(107, 219);
            this.lblRaceTimeUnitsHours.Name = "lblRaceTimeUnitsHours";
            this.lblRaceTimeUnitsHours.Size = new global::System.Drawing.Size(35, 13);
            this.lblRaceTimeUnitsHours.TabIndex = 7;
            this.lblRaceTimeUnitsHours.Text = "Hours";
            // 
            // bnServiceSheets
            // 
            this.bnServiceSheets.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Bottom;
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.checks_48;
            this.bnServiceSheets.Appearance = appearance2;
            this.bnServiceSheets.Location = new global::System.Drawing.Point(114, 296);
            this.bnServiceSheets.Name = "bnServiceSheets";
            this.bnServiceSheets.Size = new global::System.Drawing.Size(109, 28);
            this.bnServiceSheets.TabIndex = 25;
            this.bnServiceSheets.Text = "Service Sheets";
            this.bnServiceSheets.Click += new global::System.EventHandler(this.bnServiceSheets_Click);
            // 
            // ntbTime1LimitMinutes
            // 
            this.ntbTime1LimitMinutes.AllowSpace = false;
            this.ntbTime1LimitMinutes.BackColor = global::System.Drawing.SystemColors.Window;
            this.ntbTime1LimitMinutes.Location = new global::System.Drawing.Point(157, 187);
            this.ntbTime1LimitMinutes.Name = "ntbTime1LimitMinutes";
            this.ntbTime1LimitMinutes.ReadOnly = true;
            this.ntbTime1LimitMinutes.Size = new global::System.Drawing.Size(26, 20);
            this.ntbTime1LimitMinutes.TabIndex = 3;
            this.ntbTime1LimitMinutes.Text = "0";
            this.ntbTime1LimitMinutes.Leave += new global::System.EventHandler(this.ntbTime1Limit_Leave);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = global::System.Drawing.Color.Transparent;
            this.label24.Location = new global::System.Drawing.Point(434, 163);
            this.label24.Name = "label24";
            this.label24.Size = new global::System.Drawing.Size(29, 13);
            this.label24.TabIndex = 18;
            this.label24.Text = "Mins";
            // 
            // lblTime1Left
            // 
            this.lblTime1Left.AutoSize = true;
            this.lblTime1Left.BackColor = global::System.Drawing.Color.Transparent;
            this.lblTime1Left.Location = new global::System.Drawing.Point(11, 220);
            this.lblTime1Left.Name = "lblTime1Left";
            this.lblTime1Left.Size = new global::System.Drawing.Size(34, 13);
            this.lblTime1Left.TabIndex = 5;
            this.lblTime1Left.Text = "Left : ";
            // 
            // ntbTime2Minutes
            // 
            this.ntbTime2Minutes.AllowSpace = false;
            this.ntbTime2Minutes.Location = new global::System.Drawing.Point(406, 159);
            this.ntbTime2Minutes.Name = "ntbTime2Minutes";
            this.ntbTime2Minutes.ReadOnly = true;
            this.ntbTime2Minutes.Size = new global::System.Drawing.Size(26, 20);
            this.ntbTime2Minutes.TabIndex = 17;
            this.ntbTime2Minutes.Text = "0";
            // 
            // lblRaceTimeUnitsMinutes
            // 
            this.lblRaceTimeUnitsMinutes.AutoSize = true;
            this.lblRaceTimeUnitsMinutes.BackColor = global::System.Drawing.Color.Transparent;
            this.lblRaceTimeUnitsMinutes.Location = new global::System.Drawing.Point(191, 220);
            this.lblRaceTimeUnitsMinutes.Name = "lblRaceTimeUnitsMinutes";
            this.lblRaceTimeUnitsMinutes.Size = new global::System.Drawing.Size(29, 13);
            this.lblRaceTimeUnitsMinutes.TabIndex = 9;
            this.lblRaceTimeUnitsMinutes.Text = "Mins";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = global::System.Drawing.Color.Transparent;
            this.label25.Location = new global::System.Drawing.Point(350, 163);
            this.label25.Name = "label25";
            this.label25.Size = new global::System.Drawing.Size(35, 13);
            this.label25.TabIndex = 16;
            this.label25.Text = "Hours";
            // 
            // ntbTime1LeftHours
            // 
            this.ntbTime1LeftHours.AllowSpace = false;
            this.ntbTime1LeftHours.BackColor = global::System.Drawing.SystemColors.Window;
            this.ntbTime1LeftHours.Location = new global::System.Drawing.Point(63, 216);
            this.ntbTime1LeftHours.Name = "ntbTime1LeftHours";
            this.ntbTime1LeftHours.ReadOnly = true;
            this.ntbTime1LeftHours.Size = new global::System.Drawing.Size(38, 20);
            this.ntbTime1LeftHours.TabIndex = 6;
            this.ntbTime1LeftHours.Text = "0";
            // 
            // lblPartImage
            // 
            this.lblPartImage.BackColor = global::System.Drawing.Color.Transparent;
            this.lblPartImage.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 14.25F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPartImage.ForeColor = global::System.Drawing.Color.Gray;
            this.lblPartImage.Location = new global::System.Drawing.Point(578, 176);
            this.lblPartImage.Name = "lblPartImage";
            this.lblPartImage.Size = new global::System.Drawing.Size(190, 26);
            this.lblPartImage.TabIndex = 21;
            this.lblPartImage.Text = "No Part Image Set";
            // 
            // ntbTime2Hours
            // 
            this.ntbTime2Hours.AllowSpace = false;
            this.ntbTime2Hours.Location = new global::System.Drawing.Point(306, 160);
            this.ntbTime2Hours.Name = "ntbTime2Hours";
            this.ntbTime2Hours.ReadOnly = true;
            this.ntbTime2Hours.Size = new global::System.Drawing.Size(38, 20);
            this.ntbTime2Hours.TabIndex = 15;
            this.ntbTime2Hours.Text = "99999";
            // 
            // bnPartsCatalogue
            // 
            this.bnPartsCatalogue.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Bottom;
            appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.indycar_16;
            this.bnPartsCatalogue.Appearance = appearance3;
            this.bnPartsCatalogue.CausesValidation = false;
            this.bnPartsCatalogue.Location = new global::System.Drawing.Point(229, 296);
            this.bnPartsCatalogue.Name = "bnPartsCatalogue";
            this.bnPartsCatalogue.Size = new global::System.Drawing.Size(105, 28);
            this.bnPartsCatalogue.TabIndex = 24;
            this.bnPartsCatalogue.Text = "&Catalogue";
            this.bnPartsCatalogue.Visible = false;
            this.bnPartsCatalogue.Click += new global::System.EventHandler(this.bnPartsCatalogue_Click);
            // 
            // lblTime2Run
            // 
            this.lblTime2Run.AutoSize = true;
            this.lblTime2Run.BackColor = global::System.Drawing.Color.Transparent;
            this.lblTime2Run.Location = new global::System.Drawing.Point(259, 162);
            this.lblTime2Run.Name = "lblTime2Run";
            this.lblTime2Run.Size = new global::System.Drawing.Size(33, 13);
            this.lblTime2Run.TabIndex = 14;
            this.lblTime2Run.Text = "Run :";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = global::System.Drawing.Color.Transparent;
            this.label21.Location = new global::System.Drawing.Point(189, 162);
            this.label21.Name = "label21";
            this.label21.Size = new global::System.Drawing.Size(29, 13);
            this.label21.TabIndex = 12;
            this.label21.Text = "Mins";
            // 
            // bnTechnicalDrawing
            // 
            this.bnTechnicalDrawing.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Bottom;
            appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.technicaldrawing_16;
            this.bnTechnicalDrawing.Appearance = appearance4;
            this.bnTechnicalDrawing.CausesValidation = false;
            this.bnTechnicalDrawing.Location = new global::System.Drawing.Point(3, 296);
            this.bnTechnicalDrawing.Name = "bnTechnicalDrawing";
            this.bnTechnicalDrawing.Size = new global::System.Drawing.Size(105, 28);
            this.bnTechnicalDrawing.TabIndex = 23;
            this.bnTechnicalDrawing.Text = "&Drawing";
            this.bnTechnicalDrawing.Visible = false;
            this.bnTechnicalDrawing.Click += new global::System.EventHandler(this.bnTechnicalDrawing_Click);
            // 
            // dtpExpiryDate
            // 
            this.dtpExpiryDate.DateButtons.Add(dateButton1);
            this.dtpExpiryDate.Format = "ddd MM/d/yyyy";
            this.dtpExpiryDate.Location = new global::System.Drawing.Point(425, 43);
            this.dtpExpiryDate.Name = "dtpExpiryDate";
            this.dtpExpiryDate.NonAutoSizeHeight = 21;
            this.dtpExpiryDate.NullDateLabel = "Not Set";
            this.dtpExpiryDate.Size = new global::System.Drawing.Size(114, 21);
            this.dtpExpiryDate.TabIndex = 5;
            this.dtpExpiryDate.Value = new global::System.DateTime(2017, 8, 3, 0, 0, 0, 0);
            this.dtpExpiryDate.Visible = false;
            // 
            // lblExpiryDate
            // 
            this.lblExpiryDate.AutoSize = true;
            this.lblExpiryDate.BackColor = global::System.Drawing.Color.Transparent;
            this.lblExpiryDate.Location = new global::System.Drawing.Point(369, 51);
            this.lblExpiryDate.Name = "lblExpiryDate";
            this.lblExpiryDate.Size = new global::System.Drawing.Size(47, 13);
            this.lblExpiryDate.TabIndex = 4;
            this.lblExpiryDate.Text = "Expires :";
            // 
            // pbPartImage
            // 
            this.pbPartImage.BorderShadowColor = global::System.Drawing.Color.Empty;
            this.pbPartImage.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.pbPartImage.Location = new global::System.Drawing.Point(532, 125);
            this.pbPartImage.Name = "pbPartImage";
            this.pbPartImage.Size = new global::System.Drawing.Size(260, 144);
            this.pbPartImage.TabIndex = 20;
            this.pbPartImage.DoubleClick += new global::System.EventHandler(this.pbPartImage_DoubleClick);
            // 
            // ntbTime1Minutes
            // 
            this.ntbTime1Minutes.AllowSpace = false;
            this.ntbTime1Minutes.Location = new global::System.Drawing.Point(157, 159);
            this.ntbTime1Minutes.Name = "ntbTime1Minutes";
            this.ntbTime1Minutes.ReadOnly = true;
            this.ntbTime1Minutes.Size = new global::System.Drawing.Size(26, 20);
            this.ntbTime1Minutes.TabIndex = 11;
            this.ntbTime1Minutes.Text = "59";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = global::System.Drawing.Color.Transparent;
            this.label4.Location = new global::System.Drawing.Point(11, 17);
            this.label4.Name = "label4";
            this.label4.Size = new global::System.Drawing.Size(81, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Distance Run  :";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = global::System.Drawing.Color.Transparent;
            this.label20.Location = new global::System.Drawing.Point(107, 162);
            this.label20.Name = "label20";
            this.label20.Size = new global::System.Drawing.Size(35, 13);
            this.label20.TabIndex = 10;
            this.label20.Text = "Hours";
            // 
            // ntbRun
            // 
            this.ntbRun.AllowSpace = false;
            this.ntbRun.BackColor = global::System.Drawing.SystemColors.Window;
            this.ntbRun.Location = new global::System.Drawing.Point(107, 14);
            this.ntbRun.Name = "ntbRun";
            this.ntbRun.ReadOnly = true;
            this.ntbRun.Size = new global::System.Drawing.Size(57, 20);
            this.ntbRun.TabIndex = 1;
            this.ntbRun.Text = "0";
            // 
            // ntbTime1Hours
            // 
            this.ntbTime1Hours.AllowSpace = false;
            this.ntbTime1Hours.Location = new global::System.Drawing.Point(63, 159);
            this.ntbTime1Hours.Name = "ntbTime1Hours";
            this.ntbTime1Hours.ReadOnly = true;
            this.ntbTime1Hours.Size = new global::System.Drawing.Size(38, 20);
            this.ntbTime1Hours.TabIndex = 9;
            this.ntbTime1Hours.Text = "0";
            // 
            // labelRunFactored
            // 
            this.labelRunFactored.AutoSize = true;
            this.labelRunFactored.BackColor = global::System.Drawing.Color.Transparent;
            this.labelRunFactored.Location = new global::System.Drawing.Point(189, 17);
            this.labelRunFactored.Name = "labelRunFactored";
            this.labelRunFactored.Size = new global::System.Drawing.Size(55, 13);
            this.labelRunFactored.TabIndex = 2;
            this.labelRunFactored.Text = "Factored :";
            // 
            // lblTime1
            // 
            this.lblTime1.AutoSize = true;
            this.lblTime1.BackColor = global::System.Drawing.Color.Transparent;
            this.lblTime1.Location = new global::System.Drawing.Point(79, 135);
            this.lblTime1.Name = "lblTime1";
            this.lblTime1.Size = new global::System.Drawing.Size(39, 13);
            this.lblTime1.TabIndex = 7;
            this.lblTime1.Text = "Time 1";
            // 
            // ntbFactored
            // 
            this.ntbFactored.AllowSpace = false;
            this.ntbFactored.BackColor = global::System.Drawing.SystemColors.Window;
            this.ntbFactored.Location = new global::System.Drawing.Point(276, 14);
            this.ntbFactored.Name = "ntbFactored";
            this.ntbFactored.ReadOnly = true;
            this.ntbFactored.Size = new global::System.Drawing.Size(57, 20);
            this.ntbFactored.TabIndex = 3;
            this.ntbFactored.Text = "0";
            // 
            // bnUnlock
            // 
            this.bnUnlock.Anchor = global::System.Windows.Forms.AnchorStyles.Right | global::System.Windows.Forms.AnchorStyles.Top;
            appearance20.Image = global::CALDARIO.LifeCheck.Properties.Resources.unlock_16;
            this.bnUnlock.Appearance = appearance20;
            this.bnUnlock.Location = new global::System.Drawing.Point(702, 10);
            this.bnUnlock.Name = "bnUnlock";
            this.bnUnlock.Size = new global::System.Drawing.Size(90, 28);
            this.bnUnlock.TabIndex = 6;
            this.bnUnlock.Text = "&Change";
            this.bnUnlock.Visible = false;
            this.bnUnlock.Click += new global::System.EventHandler(this.bnUnlock_Click);
            // 
            // panelLifeValues
            // 
            this.panelLifeValues.Controls.Add(this.ntbFactoredRaceLeft);
            this.panelLifeValues.Controls.Add(this.label12);
            this.panelLifeValues.Controls.Add(this.ntbFactoredRaceLimit);
            this.panelLifeValues.Controls.Add(this.label8);
            this.panelLifeValues.Controls.Add(this.ntbLimit1Limit);
            this.panelLifeValues.Controls.Add(this.ntbLimit2Left);
            this.panelLifeValues.Controls.Add(this.lblLimit2Left);
            this.panelLifeValues.Controls.Add(this.ntbLimit2Limit);
            this.panelLifeValues.Controls.Add(this.ntbLimit1Left);
            this.panelLifeValues.Controls.Add(this.lblLimit2Limit);
            this.panelLifeValues.Controls.Add(this.lblLimit1Left);
            this.panelLifeValues.Controls.Add(this.lblLimit1Limit);
            this.panelLifeValues.Location = new global::System.Drawing.Point(10, 40);
            this.panelLifeValues.Name = "panelLifeValues";
            this.panelLifeValues.Size = new global::System.Drawing.Size(341, 79);
            this.panelLifeValues.TabIndex = 17;
            // 
            // ntbFactoredRaceLeft
            // 
            this.ntbFactoredRaceLeft.AllowSpace = false;
            this.ntbFactoredRaceLeft.BackColor = global::System.Drawing.SystemColors.Window;
            this.ntbFactoredRaceLeft.Location = new global::System.Drawing.Point(267, 55);
            this.ntbFactoredRaceLeft.Name = "ntbFactoredRaceLeft";
            this.ntbFactoredRaceLeft.ReadOnly = true;
            this.ntbFactoredRaceLeft.Size = new global::System.Drawing.Size(57, 20);
            this.ntbFactoredRaceLeft.TabIndex = 13;
            this.ntbFactoredRaceLeft.Text = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = global::System.Drawing.Color.Transparent;
            this.label12.Location = new global::System.Drawing.Point(179, 58);
            this.label12.Name = "label12";
            this.label12.Size = new global::System.Drawing.Size(63, 13);
            this.label12.TabIndex = 12;
            this.label12.Text = "Remaining :";
            // 
            // ntbFactoredRaceLimit
            // 
            this.ntbFactoredRaceLimit.AllowSpace = false;
            this.ntbFactoredRaceLimit.BackColor = global::System.Drawing.SystemColors.Window;
            this.ntbFactoredRaceLimit.Location = new global::System.Drawing.Point(97, 55);
            this.ntbFactoredRaceLimit.Name = "ntbFactoredRaceLimit";
            this.ntbFactoredRaceLimit.ReadOnly = true;
            this.ntbFactoredRaceLimit.Size = new global::System.Drawing.Size(57, 20);
            this.ntbFactoredRaceLimit.TabIndex = 5;
            this.ntbFactoredRaceLimit.Text = "0";
            this.ntbFactoredRaceLimit.Leave += new global::System.EventHandler(this.ntbFactoredRaceLimit_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = global::System.Drawing.Color.Transparent;
            this.label8.Location = new global::System.Drawing.Point(3, 55);
            this.label8.Name = "label8";
            this.label8.Size = new global::System.Drawing.Size(82, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Factored Limit  :";
            // 
            // ntbLimit1Limit
            // 
            this.ntbLimit1Limit.AllowSpace = false;
            this.ntbLimit1Limit.BackColor = global::System.Drawing.SystemColors.Window;
            this.ntbLimit1Limit.Location = new global::System.Drawing.Point(97, 3);
            this.ntbLimit1Limit.Name = "ntbLimit1Limit";
            this.ntbLimit1Limit.ReadOnly = true;
            this.ntbLimit1Limit.Size = new global::System.Drawing.Size(57, 20);
            this.ntbLimit1Limit.TabIndex = 1;
            this.ntbLimit1Limit.Text = "0";
            this.ntbLimit1Limit.Leave += new global::System.EventHandler(this.ntbLimit1Limit_Leave);
            // 
            // ntbLimit2Left
            // 
            this.ntbLimit2Left.AllowSpace = false;
            this.ntbLimit2Left.BackColor = global::System.Drawing.SystemColors.Window;
            this.ntbLimit2Left.Location = new global::System.Drawing.Point(267, 29);
            this.ntbLimit2Left.Name = "ntbLimit2Left";
            this.ntbLimit2Left.ReadOnly = true;
            this.ntbLimit2Left.Size = new global::System.Drawing.Size(57, 20);
            this.ntbLimit2Left.TabIndex = 9;
            this.ntbLimit2Left.Text = "0";
            this.ntbLimit2Left.Leave += new global::System.EventHandler(this.ntbTestLeft_Leave);
            // 
            // lblLimit2Left
            // 
            this.lblLimit2Left.AutoSize = true;
            this.lblLimit2Left.BackColor = global::System.Drawing.Color.Transparent;
            this.lblLimit2Left.Location = new global::System.Drawing.Point(178, 32);
            this.lblLimit2Left.Name = "lblLimit2Left";
            this.lblLimit2Left.Size = new global::System.Drawing.Size(63, 13);
            this.lblLimit2Left.TabIndex = 8;
            this.lblLimit2Left.Text = "Remaining :";
            // 
            // ntbLimit2Limit
            // 
            this.ntbLimit2Limit.AllowSpace = false;
            this.ntbLimit2Limit.BackColor = global::System.Drawing.SystemColors.Window;
            this.ntbLimit2Limit.Location = new global::System.Drawing.Point(97, 29);
            this.ntbLimit2Limit.Name = "ntbLimit2Limit";
            this.ntbLimit2Limit.ReadOnly = true;
            this.ntbLimit2Limit.Size = new global::System.Drawing.Size(57, 20);
            this.ntbLimit2Limit.TabIndex = 7;
            this.ntbLimit2Limit.Text = "0";
            this.ntbLimit2Limit.Leave += new global::System.EventHandler(this.ntbLimit2Limit_Leave);
            // 
            // ntbLimit1Left
            // 
            this.ntbLimit1Left.AllowSpace = false;
            this.ntbLimit1Left.BackColor = global::System.Drawing.SystemColors.Window;
            this.ntbLimit1Left.Location = new global::System.Drawing.Point(267, 3);
            this.ntbLimit1Left.Name = "ntbLimit1Left";
            this.ntbLimit1Left.ReadOnly = true;
            this.ntbLimit1Left.Size = new global::System.Drawing.Size(57, 20);
            this.ntbLimit1Left.TabIndex = 3;
            this.ntbLimit1Left.Text = "0";
            this.ntbLimit1Left.Leave += new global::System.EventHandler(this.ntbLimit1Left_Leave);
            // 
            // lblLimit2Limit
            // 
            this.lblLimit2Limit.AutoSize = true;
            this.lblLimit2Limit.BackColor = global::System.Drawing.Color.Transparent;
            this.lblLimit2Limit.Location = new global::System.Drawing.Point(3, 32);
            this.lblLimit2Limit.Name = "lblLimit2Limit";
            this.lblLimit2Limit.Size = new global::System.Drawing.Size(58, 13);
            this.lblLimit2Limit.TabIndex = 6;
            this.lblLimit2Limit.Text = "Test Limit :";
            // 
            // lblLimit1Left
            // 
            this.lblLimit1Left.AutoSize = true;
            this.lblLimit1Left.BackColor = global::System.Drawing.Color.Transparent;
            this.lblLimit1Left.Location = new global::System.Drawing.Point(178, 6);
            this.lblLimit1Left.Name = "lblLimit1Left";
            this.lblLimit1Left.Size = new global::System.Drawing.Size(63, 13);
            this.lblLimit1Left.TabIndex = 2;
            this.lblLimit1Left.Text = "Remaining :";
            // 
            // lblLimit1Limit
            // 
            this.lblLimit1Limit.AutoSize = true;
            this.lblLimit1Limit.BackColor = global::System.Drawing.Color.Transparent;
            this.lblLimit1Limit.Location = new global::System.Drawing.Point(3, 6);
            this.lblLimit1Limit.Name = "lblLimit1Limit";
            this.lblLimit1Limit.Size = new global::System.Drawing.Size(66, 13);
            this.lblLimit1Limit.TabIndex = 0;
            this.lblLimit1Limit.Text = "Race Limit  :";
            // 
            // utpcGeneral
            // 
            this.utpcGeneral.Controls.Add(this.tbUiilNotes);
            this.utpcGeneral.Controls.Add(this.lblUiilNotes);
            this.utpcGeneral.Controls.Add(this.tbIssueNumber);
            this.utpcGeneral.Controls.Add(this.label15);
            this.utpcGeneral.Controls.Add(this.comboTeam);
            this.utpcGeneral.Controls.Add(this.tbBatchNumber);
            this.utpcGeneral.Controls.Add(this.label13);
            this.utpcGeneral.Controls.Add(this.label16);
            this.utpcGeneral.Controls.Add(this.comboOwnerDepartment);
            this.utpcGeneral.Controls.Add(this.label30);
            this.utpcGeneral.Controls.Add(this.label10);
            this.utpcGeneral.Controls.Add(this.ntbWeight);
            this.utpcGeneral.Controls.Add(this.lblBarcode);
            this.utpcGeneral.Controls.Add(this.tbBarcode);
            this.utpcGeneral.Controls.Add(this.uceUnitPrice);
            this.utpcGeneral.Controls.Add(this.label27);
            this.utpcGeneral.Location = new global::System.Drawing.Point(-10000, -10000);
            this.utpcGeneral.Name = "utpcGeneral";
            this.utpcGeneral.Size = new global::System.Drawing.Size(801, 342);
            // 
            // tbUiilNotes
            // 
            this.tbUiilNotes.Location = new global::System.Drawing.Point(11, 131);
            this.tbUiilNotes.MaxLength = 512;
            this.tbUiilNotes.Name = "tbUiilNotes";
            this.tbUiilNotes.Size = new global::System.Drawing.Size(419, 20);
            this.tbUiilNotes.TabIndex = 33;
            this.tbUiilNotes.Visible = false;
            // 
            // lblUiilNotes
            // 
            this.lblUiilNotes.AutoSize = true;
            this.lblUiilNotes.BackColor = global::System.Drawing.Color.Transparent;
            this.lblUiilNotes.Location = new global::System.Drawing.Point(11, 115);
            this.lblUiilNotes.Name = "lblUiilNotes";
            this.lblUiilNotes.Size = new global::System.Drawing.Size(58, 13);
            this.lblUiilNotes.TabIndex = 32;
            this.lblUiilNotes.Text = "UIIL Notes";
            this.lblUiilNotes.Visible = false;
            // 
            // tbIssueNumber
            // 
            this.tbIssueNumber.Location = new global::System.Drawing.Point(249, 81);
            this.tbIssueNumber.Name = "tbIssueNumber";
            this.tbIssueNumber.Size = new global::System.Drawing.Size(181, 20);
            this.tbIssueNumber.TabIndex = 21;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = global::System.Drawing.Color.Transparent;
            this.label15.Location = new global::System.Drawing.Point(11, 65);
            this.label15.Name = "label15";
            this.label15.Size = new global::System.Drawing.Size(52, 13);
            this.label15.TabIndex = 18;
            this.label15.Text = "Batch No";
            // 
            // comboTeam
            // 
            this.comboTeam.DisplayMember = "Name";
            this.comboTeam.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Standard Part";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Assembly";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "Sundry";
            this.comboTeam.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.comboTeam.Location = new global::System.Drawing.Point(11, 33);
            this.comboTeam.Name = "comboTeam";
            this.comboTeam.Size = new global::System.Drawing.Size(181, 21);
            this.comboTeam.TabIndex = 31;
            this.comboTeam.ValueMember = "ID";
            this.comboTeam.SelectionChanged += new global::System.EventHandler(this.comboTeam_SelectionChanged);
            // 
            // tbBatchNumber
            // 
            this.tbBatchNumber.Location = new global::System.Drawing.Point(11, 81);
            this.tbBatchNumber.Name = "tbBatchNumber";
            this.tbBatchNumber.Size = new global::System.Drawing.Size(181, 20);
            this.tbBatchNumber.TabIndex = 19;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = global::System.Drawing.Color.Transparent;
            this.label13.Location = new global::System.Drawing.Point(11, 17);
            this.label13.Name = "label13";
            this.label13.Size = new global::System.Drawing.Size(34, 13);
            this.label13.TabIndex = 30;
            this.label13.Text = "Team";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = global::System.Drawing.Color.Transparent;
            this.label16.Location = new global::System.Drawing.Point(246, 65);
            this.label16.Name = "label16";
            this.label16.Size = new global::System.Drawing.Size(49, 13);
            this.label16.TabIndex = 20;
            this.label16.Text = "Issue No";
            // 
            // comboOwnerDepartment
            // 
            this.comboOwnerDepartment.DisplayMember = "Name";
            this.comboOwnerDepartment.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem4.DataValue = 0;
            valueListItem4.DisplayText = "Standard Part";
            valueListItem5.DataValue = 1;
            valueListItem5.DisplayText = "Assembly";
            valueListItem6.DataValue = 2;
            valueListItem6.DisplayText = "Sundry";
            this.comboOwnerDepartment.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.comboOwnerDepartment.Location = new global::System.Drawing.Point(249, 31);
            this.comboOwnerDepartment.Name = "comboOwnerDepartment";
            this.comboOwnerDepartment.Size = new global::System.Drawing.Size(181, 21);
            this.comboOwnerDepartment.TabIndex = 29;
            this.comboOwnerDepartment.ValueMember = "ID";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = global::System.Drawing.Color.Transparent;
            this.label30.Location = new global::System.Drawing.Point(246, 15);
            this.label30.Name = "label30";
            this.label30.Size = new global::System.Drawing.Size(38, 13);
            this.label30.TabIndex = 28;
            this.label30.Text = "Owner";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = global::System.Drawing.Color.Transparent;
            this.label10.Location = new global::System.Drawing.Point(576, 65);
            this.label10.Name = "label10";
            this.label10.Size = new global::System.Drawing.Size(41, 13);
            this.label10.TabIndex = 22;
            this.label10.Text = "Weight";
            // 
            // ntbWeight
            // 
            this.ntbWeight.AllowSpace = false;
            this.ntbWeight.BackColor = global::System.Drawing.SystemColors.Window;
            this.ntbWeight.Location = new global::System.Drawing.Point(579, 82);
            this.ntbWeight.Name = "ntbWeight";
            this.ntbWeight.Size = new global::System.Drawing.Size(55, 20);
            this.ntbWeight.TabIndex = 23;
            this.ntbWeight.Text = "0";
            // 
            // lblBarcode
            // 
            this.lblBarcode.AutoSize = true;
            this.lblBarcode.BackColor = global::System.Drawing.Color.Transparent;
            this.lblBarcode.Location = new global::System.Drawing.Point(671, 66);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new global::System.Drawing.Size(47, 13);
            this.lblBarcode.TabIndex = 26;
            this.lblBarcode.Text = "Barcode";
            // 
            // tbBarcode
            // 
            this.tbBarcode.Location = new global::System.Drawing.Point(671, 82);
            this.tbBarcode.MaxLength = 255;
            this.tbBarcode.Name = "tbBarcode";
            this.tbBarcode.Size = new global::System.Drawing.Size(61, 20);
            this.tbBarcode.TabIndex = 27;
            // 
            // uceUnitPrice
            // 
            this.uceUnitPrice.AlwaysInEditMode = true;
            this.uceUnitPrice.FormatString = "";
            this.uceUnitPrice.Location = new global::System.Drawing.Point(470, 81);
            this.uceUnitPrice.MaskInput = "nnn,nnn.nn";
            this.uceUnitPrice.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.uceUnitPrice.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.uceUnitPrice.Name = "uceUnitPrice";
            this.uceUnitPrice.PromptChar = ' ';
            this.uceUnitPrice.Size = new global::System.Drawing.Size(55, 21);
            this.uceUnitPrice.TabIndex = 25;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = global::System.Drawing.Color.Transparent;
            this.label27.Location = new global::System.Drawing.Point(466, 65);
            this.label27.Name = "label27";
            this.label27.Size = new global::System.Drawing.Size(28, 13);
            this.label27.TabIndex = 24;
            this.label27.Text = "Cost";
            // 
            // utpcChecks
            // 
            this.utpcChecks.Controls.Add(this.lblNoChecks);
            this.utpcChecks.Location = new global::System.Drawing.Point(-10000, -10000);
            this.utpcChecks.Name = "utpcChecks";
            this.utpcChecks.Size = new global::System.Drawing.Size(801, 342);
            // 
            // lblNoChecks
            // 
            this.lblNoChecks.AutoSize = true;
            this.lblNoChecks.Font = new global::System.Drawing.Font("Verdana", 9.75F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoChecks.Location = new global::System.Drawing.Point(171, 61);
            this.lblNoChecks.Name = "lblNoChecks";
            this.lblNoChecks.Size = new global::System.Drawing.Size(264, 32);
            this.lblNoChecks.TabIndex = 0;
            this.lblNoChecks.Text = "No Checks Defined for this Component\r\nChecks are added in Part Properties.";
            this.lblNoChecks.Visible = false;
            // 
            // utpcHistory
            // 
            this.utpcHistory.ContextMenuStrip = this.cmsHistory;
            this.utpcHistory.Controls.Add(this.gridHistory);
            this.utpcHistory.Controls.Add(this.panelTargetTop);
            this.utpcHistory.Location = new global::System.Drawing.Point(-10000, -10000);
            this.utpcHistory.Name = "utpcHistory";
            this.utpcHistory.Size = new global::System.Drawing.Size(801, 342);
            // 
            // cmsHistory
            // 
            this.cmsHistory.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.csmiCopy,
            this.exportToolStripMenuItem,
            this.toolStripSeparator1,
            this.tsmiDelete,
            this.addSessionToolStripMenuItem,
            this.removeSessionToolStripMenuItem,
            this.tsmiGotoSessionHistory,
            this.toolStripSeparator3,
            this.tsmiServiceSheet});
            this.cmsHistory.Name = "contextMenuStrip1";
            this.cmsHistory.Size = new global::System.Drawing.Size(184, 170);
            this.cmsHistory.Opening += new global::System.ComponentModel.CancelEventHandler(this.cmsHistory_Opening);
            // 
            // csmiCopy
            // 
            this.csmiCopy.Name = "csmiCopy";
            this.csmiCopy.Size = new global::System.Drawing.Size(183, 22);
            this.csmiCopy.Text = "Copy";
            this.csmiCopy.Click += new global::System.EventHandler(this.csmiCopy_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.tsmiExportExcel,
            this.tsmiExportPDF,
            this.tsmiExportXPS});
            this.exportToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.export_16;
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new global::System.Drawing.Size(183, 22);
            this.exportToolStripMenuItem.Text = "&Export Data to...";
            // 
            // tsmiExportExcel
            // 
            this.tsmiExportExcel.Image = global::CALDARIO.LifeCheck.Properties.Resources.excel_16;
            this.tsmiExportExcel.Name = "tsmiExportExcel";
            this.tsmiExportExcel.Size = new global::System.Drawing.Size(250, 22);
            this.tsmiExportExcel.Text = "&Excel";
            this.tsmiExportExcel.Click += new global::System.EventHandler(this.tsmiExportXLS_Click);
            // 
            // tsmiExportPDF
            // 
            this.tsmiExportPDF.Image = global::CALDARIO.LifeCheck.Properties.Resources.pdf;
            this.tsmiExportPDF.Name = "tsmiExportPDF";
            this.tsmiExportPDF.Size = new global::System.Drawing.Size(250, 22);
            this.tsmiExportPDF.Text = "Portable Document Format (PDF)";
            this.tsmiExportPDF.Click += new global::System.EventHandler(this.tsmiExportPDF_Click);
            // 
            // tsmiExportXPS
            // 
            this.tsmiExportXPS.Image = global::CALDARIO.LifeCheck.Properties.Resources.xps_16;
            this.tsmiExportXPS.Name = "tsmiExportXPS";
            this.tsmiExportXPS.Size = new global::System.Drawing.Size(250, 22);
            this.tsmiExportXPS.Text = "XML Paper Specification (XPS)";
            this.tsmiExportXPS.Click += new global::System.EventHandler(this.tsmiExportXPS_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new global::System.Drawing.Size(180, 6);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new global::System.Drawing.Size(183, 22);
            this.tsmiDelete.Text = "&Delete this Record";
            this.tsmiDelete.Click += new global::System.EventHandler(this.tsmiDelete_Click);
            // 
            // addSessionToolStripMenuItem
            // 
            this.addSessionToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.session_add_16;
            this.addSessionToolStripMenuItem.Name = "addSessionToolStripMenuItem";
            this.addSessionToolStripMenuItem.Size = new global::System.Drawing.Size(183, 22);
            this.addSessionToolStripMenuItem.Text = "&Add Session(s)...";
            this.addSessionToolStripMenuItem.Click += new global::System.EventHandler(this.tsmiAddSession_Click);
            // 
            // removeSessionToolStripMenuItem
            // 
            this.removeSessionToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.session_delete_16;
            this.removeSessionToolStripMenuItem.Name = "removeSessionToolStripMenuItem";
            this.removeSessionToolStripMenuItem.Size = new global::System.Drawing.Size(183, 22);
            this.removeSessionToolStripMenuItem.Text = "&Remove Session(s)...";
            this.removeSessionToolStripMenuItem.Click += new global::System.EventHandler(this.tsmiRemoveSession_Click);
            // 
            // tsmiGotoSessionHistory
            // 
            this.tsmiGotoSessionHistory.Image = global::CALDARIO.LifeCheck.Properties.Resources.session_history_16;
            this.tsmiGotoSessionHistory.Name = "tsmiGotoSessionHistory";
            this.tsmiGotoSessionHistory.Size = new global::System.Drawing.Size(183, 22);
            this.tsmiGotoSessionHistory.Text = "Goto Session History";
            this.tsmiGotoSessionHistory.Click += new global::System.EventHandler(this.tsmiGotoSessionHistory_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new global::System.Drawing.Size(180, 6);
            // 
            // tsmiServiceSheet
            // 
            this.tsmiServiceSheet.Image = global::CALDARIO.LifeCheck.Properties.Resources.checks_48;
            this.tsmiServiceSheet.Name = "tsmiServiceSheet";
            this.tsmiServiceSheet.Size = new global::System.Drawing.Size(183, 22);
            this.tsmiServiceSheet.Text = "Service Sheet";
            this.tsmiServiceSheet.Click += new global::System.EventHandler(this.tsmiServiceSheet_Click);
            // 
            // gridHistory
            // 
            this.gridHistory.CalcManager = this.ultraCalcManager1;
            this.gridHistory.DataSource = this.dsHistory;
            appearance59.BackColor = global::System.Drawing.Color.White;
            this.gridHistory.DisplayLayout.Appearance = appearance59;
            this.gridHistory.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn3.Format = "d";
            ultraGridColumn3.Header.VisiblePosition = 1;
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridColumn4.Width = 142;
            ultraGridColumn5.Header.VisiblePosition = 3;
            ultraGridColumn6.Header.VisiblePosition = 4;
            ultraGridColumn7.Header.VisiblePosition = 5;
            ultraGridColumn8.Header.VisiblePosition = 6;
            ultraGridColumn9.Header.Caption = "F/Distance";
            ultraGridColumn9.Header.VisiblePosition = 7;
            ultraGridColumn10.Header.Caption = "F/Running Total";
            ultraGridColumn10.Header.VisiblePosition = 8;
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn14.Header.VisiblePosition = 13;
            ultraGridColumn15.Header.VisiblePosition = 9;
            ultraGridColumn16.Header.VisiblePosition = 14;
            ultraGridColumn17.Header.VisiblePosition = 15;
            ultraGridColumn18.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn18.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn18.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn18.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn18.DataType = typeof(System.Drawing.Bitmap);
            ultraGridColumn18.Header.Caption = "";
            ultraGridColumn18.Header.VisiblePosition = 0;
            ultraGridColumn18.LockedWidth = true;
            ultraGridColumn18.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Image;
            ultraGridColumn18.Width = 25;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18});
            this.gridHistory.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.gridHistory.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridHistory.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance68.BackColor = global::System.Drawing.SystemColors.ActiveBorder;
            appearance68.BackColor2 = global::System.Drawing.SystemColors.ControlDark;
            appearance68.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance68.BorderColor = global::System.Drawing.SystemColors.Window;
            this.gridHistory.DisplayLayout.GroupByBox.Appearance = appearance68;
            appearance69.ForeColor = global::System.Drawing.SystemColors.GrayText;
            this.gridHistory.DisplayLayout.GroupByBox.BandLabelAppearance = appearance69;
            this.gridHistory.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance21.BackColor = global::System.Drawing.SystemColors.ControlLightLight;
            appearance21.BackColor2 = global::System.Drawing.SystemColors.Control;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.ForeColor = global::System.Drawing.SystemColors.GrayText;
            this.gridHistory.DisplayLayout.GroupByBox.PromptAppearance = appearance21;
            this.gridHistory.DisplayLayout.MaxColScrollRegions = 1;
            this.gridHistory.DisplayLayout.MaxRowScrollRegions = 1;
            appearance58.BackColor = global::System.Drawing.SystemColors.Window;
            appearance58.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.gridHistory.DisplayLayout.Override.ActiveCellAppearance = appearance58;
            appearance70.BackColor = global::System.Drawing.SystemColors.Highlight;
            appearance70.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.gridHistory.DisplayLayout.Override.ActiveRowAppearance = appearance70;
            this.gridHistory.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridHistory.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridHistory.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.Copy;
            this.gridHistory.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridHistory.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.BasedOnDataType;
            this.gridHistory.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridHistory.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridHistory.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance63.BackColor = global::System.Drawing.Color.Transparent;
            this.gridHistory.DisplayLayout.Override.CardAreaAppearance = appearance63;
            appearance64.BorderColor = global::System.Drawing.Color.Silver;
            appearance64.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridHistory.DisplayLayout.Override.CellAppearance = appearance64;
            this.gridHistory.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridHistory.DisplayLayout.Override.CellPadding = 3;
            appearance67.BackColor = global::System.Drawing.SystemColors.Control;
            appearance67.BackColor2 = global::System.Drawing.SystemColors.ControlDark;
            appearance67.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance67.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance67.BorderColor = global::System.Drawing.SystemColors.Window;
            this.gridHistory.DisplayLayout.Override.GroupByRowAppearance = appearance67;
            appearance72.TextHAlignAsString = "Left";
            this.gridHistory.DisplayLayout.Override.HeaderAppearance = appearance72;
            this.gridHistory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridHistory.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance74.BorderColor = global::System.Drawing.Color.LightGray;
            appearance74.TextVAlignAsString = "Middle";
            this.gridHistory.DisplayLayout.Override.RowAppearance = appearance74;
            this.gridHistory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance75.BackColor = global::System.Drawing.Color.LightSteelBlue;
            appearance75.BorderColor = global::System.Drawing.Color.Black;
            appearance75.ForeColor = global::System.Drawing.Color.Black;
            this.gridHistory.DisplayLayout.Override.SelectedRowAppearance = appearance75;
            appearance76.BackColor = global::System.Drawing.SystemColors.ControlLight;
            this.gridHistory.DisplayLayout.Override.TemplateAddRowAppearance = appearance76;
            this.gridHistory.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.gridHistory.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridHistory.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridHistory.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridHistory.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.gridHistory.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridHistory.Location = new global::System.Drawing.Point(0, 33);
            this.gridHistory.Name = "gridHistory";
            this.gridHistory.Size = new global::System.Drawing.Size(801, 309);
            this.gridHistory.TabIndex = 0;
            this.gridHistory.Text = "ultraGrid1";
            this.gridHistory.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridHistory_InitializeRow);
            this.gridHistory.AfterExitEditMode += new global::System.EventHandler(this.gridHistory_AfterExitEditMode);
            this.gridHistory.BeforeEnterEditMode += new global::System.ComponentModel.CancelEventHandler(this.gridHistory_BeforeEnterEditMode);
            this.gridHistory.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.gridHistory_MouseDown);
            // 
            // ultraCalcManager1
            // 
            this.ultraCalcManager1.ContainingControl = this;
            // 
            // dsHistory
            // 
            ultraDataColumn1.DataType = typeof(System.DateTime);
            ultraDataColumn5.DataType = typeof(decimal);
            ultraDataColumn6.DataType = typeof(decimal);
            ultraDataColumn7.DataType = typeof(decimal);
            ultraDataColumn8.DataType = typeof(decimal);
            ultraDataColumn9.DefaultValue = "-";
            ultraDataColumn11.DataType = typeof(int);
            ultraDataColumn12.DataType = typeof(int);
            ultraDataColumn13.DataType = typeof(int);
            this.dsHistory.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15});
            // 
            // panelTargetTop
            // 
            this.panelTargetTop.BackColor = global::System.Drawing.Color.LightSlateGray;
            this.panelTargetTop.Controls.Add(this.lblCarriedForward);
            this.panelTargetTop.Controls.Add(this.tbDistanceShown);
            this.panelTargetTop.Controls.Add(this.ultraLabel3);
            this.panelTargetTop.Controls.Add(this.ultraLabel1);
            this.panelTargetTop.Controls.Add(this.dteHistoryBaseDate);
            this.panelTargetTop.Controls.Add(this.ultraLabel2);
            this.panelTargetTop.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.panelTargetTop.Location = new global::System.Drawing.Point(0, 0);
            this.panelTargetTop.Name = "panelTargetTop";
            this.panelTargetTop.Size = new global::System.Drawing.Size(801, 33);
            this.panelTargetTop.TabIndex = 5;
            // 
            // lblCarriedForward
            // 
            appearance99.ForeColor = global::System.Drawing.Color.White;
            appearance99.TextHAlignAsString = "Left";
            this.lblCarriedForward.Appearance = appearance99;
            this.lblCarriedForward.AutoSize = true;
            this.lblCarriedForward.Location = new global::System.Drawing.Point(562, 12);
            this.lblCarriedForward.Name = "lblCarriedForward";
            this.lblCarriedForward.Size = new global::System.Drawing.Size(125, 14);
            this.lblCarriedForward.TabIndex = 21;
            this.lblCarriedForward.Text = "distance carried forward";
            // 
            // tbDistanceShown
            // 
            this.tbDistanceShown.BackColor = global::System.Drawing.SystemColors.Window;
            this.tbDistanceShown.Location = new global::System.Drawing.Point(387, 9);
            this.tbDistanceShown.Name = "tbDistanceShown";
            this.tbDistanceShown.ReadOnly = true;
            this.tbDistanceShown.Size = new global::System.Drawing.Size(70, 20);
            this.tbDistanceShown.TabIndex = 20;
            // 
            // ultraLabel3
            // 
            appearance100.ForeColor = global::System.Drawing.Color.White;
            appearance100.TextHAlignAsString = "Left";
            this.ultraLabel3.Appearance = appearance100;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "DistanceMeasurement", true, global::System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraLabel3.Location = new global::System.Drawing.Point(463, 13);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new global::System.Drawing.Size(31, 14);
            this.ultraLabel3.TabIndex = 19;
            this.ultraLabel3.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.DistanceMeasurement;
            // 
            // ultraLabel1
            // 
            appearance101.ForeColor = global::System.Drawing.Color.White;
            appearance101.TextHAlignAsString = "Left";
            this.ultraLabel1.Appearance = appearance101;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new global::System.Drawing.Point(260, 13);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new global::System.Drawing.Size(120, 14);
            this.ultraLabel1.TabIndex = 18;
            this.ultraLabel1.Text = "Total Distance Shown :";
            // 
            // dteHistoryBaseDate
            // 
            this.dteHistoryBaseDate.DataBindings.Add(new global::System.Windows.Forms.Binding("DateTime", global::CALDARIO.LifeCheck.Properties.Settings.Default, "DisplayStartDate", true, global::System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dteHistoryBaseDate.DateTime = global::CALDARIO.LifeCheck.Properties.Settings.Default.DisplayStartDate;
            this.dteHistoryBaseDate.Location = new global::System.Drawing.Point(137, 9);
            this.dteHistoryBaseDate.Name = "dteHistoryBaseDate";
            this.dteHistoryBaseDate.Size = new global::System.Drawing.Size(94, 21);
            this.dteHistoryBaseDate.TabIndex = 17;
            this.dteHistoryBaseDate.Value = new global::System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dteHistoryBaseDate.ValueChanged += new global::System.EventHandler(this.dteHistoryBaseDate_ValueChanged);
            // 
            // ultraLabel2
            // 
            appearance102.ForeColor = global::System.Drawing.Color.White;
            appearance102.TextHAlignAsString = "Left";
            this.ultraLabel2.Appearance = appearance102;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new global::System.Drawing.Point(14, 13);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new global::System.Drawing.Size(117, 14);
            this.ultraLabel2.TabIndex = 16;
            this.ultraLabel2.Text = "Show Sessions From :";
            // 
            // utpcExtensionFields
            // 
            this.utpcExtensionFields.Controls.Add(this.ugbExtensionFields);
            this.utpcExtensionFields.Controls.Add(this.lblComponentExtensions);
            this.utpcExtensionFields.Location = new global::System.Drawing.Point(-10000, -10000);
            this.utpcExtensionFields.Name = "utpcExtensionFields";
            this.utpcExtensionFields.Size = new global::System.Drawing.Size(801, 342);
            // 
            // ugbExtensionFields
            // 
            this.ugbExtensionFields.Location = new global::System.Drawing.Point(11, 11);
            this.ugbExtensionFields.Name = "ugbExtensionFields";
            this.ugbExtensionFields.Size = new global::System.Drawing.Size(762, 353);
            this.ugbExtensionFields.TabIndex = 24;
            this.ugbExtensionFields.Text = "Component Extension Fields";
            // 
            // lblComponentExtensions
            // 
            this.lblComponentExtensions.AutoSize = true;
            this.lblComponentExtensions.BackColor = global::System.Drawing.Color.Transparent;
            this.lblComponentExtensions.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComponentExtensions.Location = new global::System.Drawing.Point(75, 98);
            this.lblComponentExtensions.Name = "lblComponentExtensions";
            this.lblComponentExtensions.Size = new global::System.Drawing.Size(595, 20);
            this.lblComponentExtensions.TabIndex = 23;
            this.lblComponentExtensions.Text = "Define Component Extension Fields under Administration > Component Extensions";
            // 
            // utpcDocuments
            // 
            this.utpcDocuments.Controls.Add(this.documentsControl1);
            this.utpcDocuments.Location = new global::System.Drawing.Point(-10000, -10000);
            this.utpcDocuments.Name = "utpcDocuments";
            this.utpcDocuments.Size = new global::System.Drawing.Size(801, 342);
            // 
            // documentsControl1
            // 
            this.documentsControl1.AllowEditing = false;
            this.documentsControl1.BackColor = global::System.Drawing.Color.Transparent;
            this.documentsControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.documentsControl1.Location = new global::System.Drawing.Point(0, 0);
            this.documentsControl1.Name = "documentsControl1";
            this.documentsControl1.Size = new global::System.Drawing.Size(801, 342);
            this.documentsControl1.TabIndex = 0;
            // 
            // utpcNotes
            // 
            this.utpcNotes.Controls.Add(this.notesControl1);
            this.utpcNotes.Location = new global::System.Drawing.Point(-10000, -10000);
            this.utpcNotes.Name = "utpcNotes";
            this.utpcNotes.Size = new global::System.Drawing.Size(801, 342);
            // 
            // notesControl1
            // 
            this.notesControl1.AllowEditing = false;
            this.notesControl1.BackColor = global::System.Drawing.Color.Transparent;
            this.notesControl1.DefaultCategory = "";
            this.notesControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.notesControl1.Location = new global::System.Drawing.Point(0, 0);
            this.notesControl1.Name = "notesControl1";
            this.notesControl1.Size = new global::System.Drawing.Size(801, 342);
            this.notesControl1.TabIndex = 1;
            // 
            // utpcCalibrations
            // 
            this.utpcCalibrations.Controls.Add(this.panelCalibrations);
            this.utpcCalibrations.Controls.Add(this.bnCalibrationGraph);
            this.utpcCalibrations.Controls.Add(this.bnCalibrationEdit);
            this.utpcCalibrations.Controls.Add(this.bnCalibrationDelete);
            this.utpcCalibrations.Controls.Add(this.bnCalibrationAdd);
            this.utpcCalibrations.Controls.Add(this.gridCalibrationValues);
            this.utpcCalibrations.Controls.Add(this.comboCalibrations);
            this.utpcCalibrations.Controls.Add(this.ultraLabel4);
            this.utpcCalibrations.Location = new global::System.Drawing.Point(-10000, -10000);
            this.utpcCalibrations.Name = "utpcCalibrations";
            this.utpcCalibrations.Size = new global::System.Drawing.Size(801, 342);
            // 
            // panelCalibrations
            // 
            this.panelCalibrations.Controls.Add(this.bnCalibrationUpdateLimits);
            this.panelCalibrations.Controls.Add(this.lblUnits);
            this.panelCalibrations.Controls.Add(this.ultraLabel9);
            this.panelCalibrations.Controls.Add(this.lblMaximum);
            this.panelCalibrations.Controls.Add(this.ultraLabel7);
            this.panelCalibrations.Controls.Add(this.lblMinimum);
            this.panelCalibrations.Controls.Add(this.ultraLabel5);
            this.panelCalibrations.Location = new global::System.Drawing.Point(302, 13);
            this.panelCalibrations.Name = "panelCalibrations";
            this.panelCalibrations.Size = new global::System.Drawing.Size(463, 33);
            this.panelCalibrations.TabIndex = 32;
            this.panelCalibrations.Visible = false;
            // 
            // bnCalibrationUpdateLimits
            // 
            this.bnCalibrationUpdateLimits.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Bottom;
            appearance103.Image = global::CALDARIO.LifeCheck.Properties.Resources.calibrate_add_16;
            this.bnCalibrationUpdateLimits.Appearance = appearance103;
            this.bnCalibrationUpdateLimits.Location = new global::System.Drawing.Point(351, 2);
            this.bnCalibrationUpdateLimits.Name = "bnCalibrationUpdateLimits";
            this.bnCalibrationUpdateLimits.Size = new global::System.Drawing.Size(112, 28);
            this.bnCalibrationUpdateLimits.TabIndex = 38;
            this.bnCalibrationUpdateLimits.Text = "&Change Limits";
            ultraToolTipInfo8.ToolTipText = "Click to add a new value for this Calibration \\ Component";
            this.ultraToolTipManager1.SetUltraToolTip(this.bnCalibrationUpdateLimits, ultraToolTipInfo8);
            this.bnCalibrationUpdateLimits.Click += new global::System.EventHandler(this.bnCalibrationUpdateLimits_Click);
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new global::System.Drawing.Point(284, 6);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new global::System.Drawing.Size(41, 14);
            this.lblUnits.TabIndex = 37;
            this.lblUnits.Text = "<units>";
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new global::System.Drawing.Point(242, 6);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new global::System.Drawing.Size(36, 14);
            this.ultraLabel9.TabIndex = 36;
            this.ultraLabel9.Text = "Units : ";
            // 
            // lblMaximum
            // 
            this.lblMaximum.AutoSize = true;
            this.lblMaximum.Location = new global::System.Drawing.Point(181, 6);
            this.lblMaximum.Name = "lblMaximum";
            this.lblMaximum.Size = new global::System.Drawing.Size(41, 14);
            this.lblMaximum.TabIndex = 35;
            this.lblMaximum.Text = "<units>";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new global::System.Drawing.Point(117, 6);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new global::System.Drawing.Size(59, 14);
            this.ultraLabel7.TabIndex = 34;
            this.ultraLabel7.Text = "Maximum : ";
            // 
            // lblMinimum
            // 
            this.lblMinimum.AutoSize = true;
            this.lblMinimum.Location = new global::System.Drawing.Point(57, 6);
            this.lblMinimum.Name = "lblMinimum";
            this.lblMinimum.Size = new global::System.Drawing.Size(41, 14);
            this.lblMinimum.TabIndex = 33;
            this.lblMinimum.Text = "<units>";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new global::System.Drawing.Point(0, 6);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new global::System.Drawing.Size(56, 14);
            this.ultraLabel5.TabIndex = 32;
            this.ultraLabel5.Text = "Minimum : ";
            // 
            // bnCalibrationGraph
            // 
            this.bnCalibrationGraph.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Bottom;
            appearance104.Image = global::CALDARIO.LifeCheck.Properties.Resources.Chart_16;
            this.bnCalibrationGraph.Appearance = appearance104;
            this.bnCalibrationGraph.Location = new global::System.Drawing.Point(303, 304);
            this.bnCalibrationGraph.Name = "bnCalibrationGraph";
            this.bnCalibrationGraph.Size = new global::System.Drawing.Size(85, 28);
            this.bnCalibrationGraph.TabIndex = 26;
            this.bnCalibrationGraph.Text = "&Graph...";
            ultraToolTipInfo4.ToolTipText = "Click to delete the currently selected calibration value";
            this.ultraToolTipManager1.SetUltraToolTip(this.bnCalibrationGraph, ultraToolTipInfo4);
            this.bnCalibrationGraph.Click += new global::System.EventHandler(this.bnCalibrationGraph_Click);
            // 
            // bnCalibrationEdit
            // 
            this.bnCalibrationEdit.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Bottom;
            appearance105.Image = global::CALDARIO.LifeCheck.Properties.Resources.calibrate_edit_16;
            this.bnCalibrationEdit.Appearance = appearance105;
            this.bnCalibrationEdit.Enabled = false;
            this.bnCalibrationEdit.Location = new global::System.Drawing.Point(212, 304);
            this.bnCalibrationEdit.Name = "bnCalibrationEdit";
            this.bnCalibrationEdit.Size = new global::System.Drawing.Size(85, 28);
            this.bnCalibrationEdit.TabIndex = 25;
            this.bnCalibrationEdit.Text = "&Edit Value";
            ultraToolTipInfo5.ToolTipText = "Click to delete the currently selected calibration value";
            this.ultraToolTipManager1.SetUltraToolTip(this.bnCalibrationEdit, ultraToolTipInfo5);
            this.bnCalibrationEdit.Click += new global::System.EventHandler(this.bnCalibrationEdit_Click);
            // 
            // bnCalibrationDelete
            // 
            this.bnCalibrationDelete.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Bottom;
            appearance106.Image = global::CALDARIO.LifeCheck.Properties.Resources.calibrate_delete_16;
            this.bnCalibrationDelete.Appearance = appearance106;
            this.bnCalibrationDelete.Enabled = false;
            this.bnCalibrationDelete.Location = new global::System.Drawing.Point(107, 304);
            this.bnCalibrationDelete.Name = "bnCalibrationDelete";
            this.bnCalibrationDelete.Size = new global::System.Drawing.Size(99, 28);
            this.bnCalibrationDelete.TabIndex = 22;
            this.bnCalibrationDelete.Text = "&Delete Value";
            ultraToolTipInfo6.ToolTipText = "Click to delete the currently selected calibration value";
            this.ultraToolTipManager1.SetUltraToolTip(this.bnCalibrationDelete, ultraToolTipInfo6);
            this.bnCalibrationDelete.Click += new global::System.EventHandler(this.bnCalibrationDelete_Click);
            // 
            // bnCalibrationAdd
            // 
            this.bnCalibrationAdd.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Bottom;
            appearance107.Image = global::CALDARIO.LifeCheck.Properties.Resources.calibrate_add_16;
            this.bnCalibrationAdd.Appearance = appearance107;
            this.bnCalibrationAdd.Location = new global::System.Drawing.Point(11, 304);
            this.bnCalibrationAdd.Name = "bnCalibrationAdd";
            this.bnCalibrationAdd.Size = new global::System.Drawing.Size(90, 28);
            this.bnCalibrationAdd.TabIndex = 21;
            this.bnCalibrationAdd.Text = "&Add Value";
            ultraToolTipInfo7.ToolTipText = "Click to add a new value for this Calibration \\ Component";
            this.ultraToolTipManager1.SetUltraToolTip(this.bnCalibrationAdd, ultraToolTipInfo7);
            this.bnCalibrationAdd.Click += new global::System.EventHandler(this.bnCalibrationAdd_Click);
            // 
            // gridCalibrationValues
            // 
            this.gridCalibrationValues.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.gridCalibrationValues.CalcManager = this.ultraCalcManager1;
            this.gridCalibrationValues.ContextMenuStrip = this.cmsCalibrations;
            this.gridCalibrationValues.DataSource = this.udsCalibrations;
            appearance108.BackColor = global::System.Drawing.Color.White;
            this.gridCalibrationValues.DisplayLayout.Appearance = appearance108;
            this.gridCalibrationValues.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn19.Header.VisiblePosition = 0;
            ultraGridColumn20.Header.VisiblePosition = 1;
            ultraGridColumn21.Header.VisiblePosition = 2;
            ultraGridColumn22.Header.VisiblePosition = 4;
            ultraGridColumn23.Header.VisiblePosition = 5;
            ultraGridColumn24.Header.VisiblePosition = 6;
            ultraGridColumn25.Header.VisiblePosition = 3;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25});
            this.gridCalibrationValues.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.gridCalibrationValues.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridCalibrationValues.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance11.BackColor = global::System.Drawing.SystemColors.ActiveBorder;
            appearance11.BackColor2 = global::System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance11.BorderColor = global::System.Drawing.SystemColors.Window;
            this.gridCalibrationValues.DisplayLayout.GroupByBox.Appearance = appearance11;
            appearance109.ForeColor = global::System.Drawing.SystemColors.GrayText;
            this.gridCalibrationValues.DisplayLayout.GroupByBox.BandLabelAppearance = appearance109;
            this.gridCalibrationValues.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridCalibrationValues.DisplayLayout.GroupByBox.Hidden = true;
            appearance110.BackColor = global::System.Drawing.SystemColors.ControlLightLight;
            appearance110.BackColor2 = global::System.Drawing.SystemColors.Control;
            appearance110.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance110.ForeColor = global::System.Drawing.SystemColors.GrayText;
            this.gridCalibrationValues.DisplayLayout.GroupByBox.PromptAppearance = appearance110;
            this.gridCalibrationValues.DisplayLayout.MaxColScrollRegions = 1;
            this.gridCalibrationValues.DisplayLayout.MaxRowScrollRegions = 1;
            appearance111.BackColor = global::System.Drawing.SystemColors.Window;
            appearance111.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.gridCalibrationValues.DisplayLayout.Override.ActiveCellAppearance = appearance111;
            appearance112.BackColor = global::System.Drawing.SystemColors.Highlight;
            appearance112.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.gridCalibrationValues.DisplayLayout.Override.ActiveRowAppearance = appearance112;
            this.gridCalibrationValues.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridCalibrationValues.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridCalibrationValues.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridCalibrationValues.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridCalibrationValues.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridCalibrationValues.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance113.BackColor = global::System.Drawing.Color.Transparent;
            this.gridCalibrationValues.DisplayLayout.Override.CardAreaAppearance = appearance113;
            appearance114.BorderColor = global::System.Drawing.Color.Silver;
            appearance114.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridCalibrationValues.DisplayLayout.Override.CellAppearance = appearance114;
            this.gridCalibrationValues.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridCalibrationValues.DisplayLayout.Override.CellPadding = 3;
            appearance115.BackColor = global::System.Drawing.SystemColors.Control;
            appearance115.BackColor2 = global::System.Drawing.SystemColors.ControlDark;
            appearance115.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance115.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance115.BorderColor = global::System.Drawing.SystemColors.Window;
            this.gridCalibrationValues.DisplayLayout.Override.GroupByRowAppearance = appearance115;
            appearance116.TextHAlignAsString = "Left";
            this.gridCalibrationValues.DisplayLayout.Override.HeaderAppearance = appearance116;
            this.gridCalibrationValues.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridCalibrationValues.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance117.BorderColor = global::System.Drawing.Color.LightGray;
            appearance117.TextVAlignAsString = "Middle";
            this.gridCalibrationValues.DisplayLayout.Override.RowAppearance = appearance117;
            this.gridCalibrationValues.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance118.BackColor = global::System.Drawing.Color.LightSteelBlue;
            appearance118.BorderColor = global::System.Drawing.Color.Black;
            appearance118.ForeColor = global::System.Drawing.Color.Black;
            this.gridCalibrationValues.DisplayLayout.Override.SelectedRowAppearance = appearance118;
            appearance119.BackColor = global::System.Drawing.SystemColors.ControlLight;
            this.gridCalibrationValues.DisplayLayout.Override.TemplateAddRowAppearance = appearance119;
            this.gridCalibrationValues.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.gridCalibrationValues.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridCalibrationValues.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridCalibrationValues.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridCalibrationValues.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridCalibrationValues.Location = new global::System.Drawing.Point(14, 52);
            this.gridCalibrationValues.Name = "gridCalibrationValues";
            this.gridCalibrationValues.Size = new global::System.Drawing.Size(774, 246);
            this.gridCalibrationValues.TabIndex = 2;
            this.gridCalibrationValues.Text = "ultraGrid1";
            this.gridCalibrationValues.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridCalibrationValues_InitializeRow);
            this.gridCalibrationValues.AfterRowActivate += new global::System.EventHandler(this.gridCalibrationValues_AfterRowActivate);
            // 
            // cmsCalibrations
            // 
            this.cmsCalibrations.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator2,
            this.tsmiCalibrationsAddValue,
            this.tsmiCalibrationsEditValue,
            this.tsmiCalibrationsDeleteValue,
            this.tsmiCalibrationsGraph});
            this.cmsCalibrations.Name = "contextMenuStrip1";
            this.cmsCalibrations.Size = new global::System.Drawing.Size(159, 120);
            this.cmsCalibrations.Opening += new global::System.ComponentModel.CancelEventHandler(this.cmsCalibrations_Opening);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.tsmiCalibrationsExportExcel,
            this.tsmiCalibrationsExportPdf,
            this.tsmiCalibrationsExportXps});
            this.toolStripMenuItem1.Image = global::CALDARIO.LifeCheck.Properties.Resources.export_16;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new global::System.Drawing.Size(158, 22);
            this.toolStripMenuItem1.Text = "&Export Data to...";
            // 
            // tsmiCalibrationsExportExcel
            // 
            this.tsmiCalibrationsExportExcel.Image = global::CALDARIO.LifeCheck.Properties.Resources.excel_16;
            this.tsmiCalibrationsExportExcel.Name = "tsmiCalibrationsExportExcel";
            this.tsmiCalibrationsExportExcel.Size = new global::System.Drawing.Size(250, 22);
            this.tsmiCalibrationsExportExcel.Text = "&Excel";
            this.tsmiCalibrationsExportExcel.Click += new global::System.EventHandler(this.tsmiCalibrationsExportExcel_Click);
            // 
            // tsmiCalibrationsExportPdf
            // 
            this.tsmiCalibrationsExportPdf.Image = global::CALDARIO.LifeCheck.Properties.Resources.pdf;
            this.tsmiCalibrationsExportPdf.Name = "tsmiCalibrationsExportPdf";
            this.tsmiCalibrationsExportPdf.Size = new global::System.Drawing.Size(250, 22);
            this.tsmiCalibrationsExportPdf.Text = "Portable Document Format (PDF)";
            this.tsmiCalibrationsExportPdf.Click += new global::System.EventHandler(this.tsmiCalibrationsExportPdf_Click);
            // 
            // tsmiCalibrationsExportXps
            // 
            this.tsmiCalibrationsExportXps.Image = global::CALDARIO.LifeCheck.Properties.Resources.xps_16;
            this.tsmiCalibrationsExportXps.Name = "tsmiCalibrationsExportXps";
            this.tsmiCalibrationsExportXps.Size = new global::System.Drawing.Size(250, 22);
            this.tsmiCalibrationsExportXps.Text = "XML Paper Specification (XPS)";
            this.tsmiCalibrationsExportXps.Click += new global::System.EventHandler(this.tsmiCalibrationsExportXps_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new global::System.Drawing.Size(155, 6);
            // 
            // tsmiCalibrationsAddValue
            // 
            this.tsmiCalibrationsAddValue.Image = global::CALDARIO.LifeCheck.Properties.Resources.calibrate_add_16;
            this.tsmiCalibrationsAddValue.Name = "tsmiCalibrationsAddValue";
            this.tsmiCalibrationsAddValue.Size = new global::System.Drawing.Size(158, 22);
            this.tsmiCalibrationsAddValue.Text = "&Add Value";
            this.tsmiCalibrationsAddValue.Click += new global::System.EventHandler(this.tsmiCalibrationsAddValue_Click);
            // 
            // tsmiCalibrationsEditValue
            // 
            this.tsmiCalibrationsEditValue.Image = global::CALDARIO.LifeCheck.Properties.Resources.calibrate_edit_16;
            this.tsmiCalibrationsEditValue.Name = "tsmiCalibrationsEditValue";
            this.tsmiCalibrationsEditValue.Size = new global::System.Drawing.Size(158, 22);
            this.tsmiCalibrationsEditValue.Text = "&Edit Value";
            this.tsmiCalibrationsEditValue.Click += new global::System.EventHandler(this.tsmiCalibrationsEditValue_Click);
            // 
            // tsmiCalibrationsDeleteValue
            // 
            this.tsmiCalibrationsDeleteValue.Image = global::CALDARIO.LifeCheck.Properties.Resources.calibrate_delete_16;
            this.tsmiCalibrationsDeleteValue.Name = "tsmiCalibrationsDeleteValue";
            this.tsmiCalibrationsDeleteValue.Size = new global::System.Drawing.Size(158, 22);
            this.tsmiCalibrationsDeleteValue.Text = "&Delete Value";
            this.tsmiCalibrationsDeleteValue.Click += new global::System.EventHandler(this.tsmiCalibrationsDeleteValue_Click);
            // 
            // tsmiCalibrationsGraph
            // 
            this.tsmiCalibrationsGraph.Image = global::CALDARIO.LifeCheck.Properties.Resources.Chart_16;
            this.tsmiCalibrationsGraph.Name = "tsmiCalibrationsGraph";
            this.tsmiCalibrationsGraph.Size = new global::System.Drawing.Size(158, 22);
            this.tsmiCalibrationsGraph.Text = "Graph...";
            this.tsmiCalibrationsGraph.Click += new global::System.EventHandler(this.tsmiCalibrationsGraph_Click);
            // 
            // udsCalibrations
            // 
            this.udsCalibrations.AllowAdd = false;
            this.udsCalibrations.AllowDelete = false;
            ultraDataColumn19.DataType = typeof(System.DateTime);
            ultraDataColumn22.DataType = typeof(double);
            ultraDataColumn23.DataType = typeof(double);
            ultraDataColumn25.DataType = typeof(int);
            this.udsCalibrations.Band.Columns.AddRange(new object[] {
            ultraDataColumn19,
            ultraDataColumn20,
            ultraDataColumn21,
            ultraDataColumn22,
            ultraDataColumn23,
            ultraDataColumn24,
            ultraDataColumn25});
            // 
            // comboCalibrations
            // 
            this.comboCalibrations.DisplayMember = "Name";
            this.comboCalibrations.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboCalibrations.Location = new global::System.Drawing.Point(118, 15);
            this.comboCalibrations.Name = "comboCalibrations";
            this.comboCalibrations.Size = new global::System.Drawing.Size(168, 21);
            this.comboCalibrations.TabIndex = 1;
            ultraToolTipInfo2.ToolTipText = "Select the calibration for which values should be displayed";
            this.ultraToolTipManager1.SetUltraToolTip(this.comboCalibrations, ultraToolTipInfo2);
            this.comboCalibrations.ValueMember = "ID";
            this.comboCalibrations.SelectionChanged += new global::System.EventHandler(this.comboCalibrations_SelectionChanged);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new global::System.Drawing.Point(14, 19);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new global::System.Drawing.Size(98, 14);
            this.ultraLabel4.TabIndex = 0;
            this.ultraLabel4.Text = "Calibration Name : ";
            // 
            // utpcFaults
            // 
            this.utpcFaults.Controls.Add(this.ullFaultTrackingLicense);
            this.utpcFaults.Controls.Add(this.faultsGridUserControl1);
            this.utpcFaults.Controls.Add(this.panelFaultsTop);
            this.utpcFaults.Location = new global::System.Drawing.Point(-10000, -10000);
            this.utpcFaults.Name = "utpcFaults";
            this.utpcFaults.Size = new global::System.Drawing.Size(801, 342);
            // 
            // ullFaultTrackingLicense
            // 
            appearance120.FontData.BoldAsString = "False";
            appearance120.FontData.ItalicAsString = "True";
            appearance120.FontData.Name = "MS Reference Sans Serif";
            appearance120.FontData.SizeInPoints = 14F;
            appearance120.ForeColor = global::System.Drawing.Color.Gray;
            this.ullFaultTrackingLicense.Appearance = appearance120;
            this.ullFaultTrackingLicense.Location = new global::System.Drawing.Point(56, 85);
            this.ullFaultTrackingLicense.Name = "ullFaultTrackingLicense";
            this.ullFaultTrackingLicense.Size = new global::System.Drawing.Size(698, 69);
            this.ullFaultTrackingLicense.TabIndex = 56;
            this.ullFaultTrackingLicense.TabStop = true;
            this.ullFaultTrackingLicense.Value = resources.GetString("ullFaultTrackingLicense.Value");
            // 
            // faultsGridUserControl1
            // 
            this.faultsGridUserControl1.DisplayFlat = true;
            this.faultsGridUserControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.faultsGridUserControl1.Location = new global::System.Drawing.Point(0, 34);
            this.faultsGridUserControl1.Name = "faultsGridUserControl1";
            this.faultsGridUserControl1.Size = new global::System.Drawing.Size(801, 308);
            this.faultsGridUserControl1.TabIndex = 55;
            // 
            // panelFaultsTop
            // 
            this.panelFaultsTop.Controls.Add(this.label5);
            this.panelFaultsTop.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.panelFaultsTop.Location = new global::System.Drawing.Point(0, 0);
            this.panelFaultsTop.Name = "panelFaultsTop";
            this.panelFaultsTop.Size = new global::System.Drawing.Size(801, 34);
            this.panelFaultsTop.TabIndex = 54;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = global::System.Drawing.Color.Transparent;
            this.label5.Location = new global::System.Drawing.Point(67, 9);
            this.label5.Name = "label5";
            this.label5.Size = new global::System.Drawing.Size(630, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "The Faults Shown below are those which have been recorded against this Component.  Double-click an entry to see further details...";
            // 
            // bnRemoveSession
            // 
            this.bnRemoveSession.Anchor = global::System.Windows.Forms.AnchorStyles.Right | global::System.Windows.Forms.AnchorStyles.Bottom;
            appearance140.Image = global::CALDARIO.LifeCheck.Properties.Resources.session_delete_16;
            this.bnRemoveSession.Appearance = appearance140;
            this.bnRemoveSession.Location = new global::System.Drawing.Point(350, 591);
            this.bnRemoveSession.Name = "bnRemoveSession";
            this.bnRemoveSession.Size = new global::System.Drawing.Size(123, 28);
            this.bnRemoveSession.TabIndex = 35;
            this.bnRemoveSession.Text = "&Remove Session";
            ultraToolTipInfo3.ToolTipText = "Click to remove a session from this component";
            this.ultraToolTipManager1.SetUltraToolTip(this.bnRemoveSession, ultraToolTipInfo3);
            this.bnRemoveSession.Click += new global::System.EventHandler(this.tsmiRemoveSession_Click);
            // 
            // bnAddSession
            // 
            this.bnAddSession.Anchor = global::System.Windows.Forms.AnchorStyles.Right | global::System.Windows.Forms.AnchorStyles.Bottom;
            appearance141.Image = global::CALDARIO.LifeCheck.Properties.Resources.session_add_16;
            this.bnAddSession.Appearance = appearance141;
            this.bnAddSession.Location = new global::System.Drawing.Point(221, 591);
            this.bnAddSession.Name = "bnAddSession";
            this.bnAddSession.Size = new global::System.Drawing.Size(123, 28);
            this.bnAddSession.TabIndex = 34;
            this.bnAddSession.Text = "&Add Session";
            ultraToolTipInfo9.ToolTipText = "Click to add a session to this component";
            this.ultraToolTipManager1.SetUltraToolTip(this.bnAddSession, ultraToolTipInfo9);
            this.bnAddSession.Click += new global::System.EventHandler(this.tsmiAddSession_Click);
            // 
            // bnPart
            // 
            this.bnPart.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Bottom;
            appearance142.Image = global::CALDARIO.LifeCheck.Properties.Resources.part_16;
            this.bnPart.Appearance = appearance142;
            this.bnPart.CausesValidation = false;
            this.bnPart.Location = new global::System.Drawing.Point(110, 591);
            this.bnPart.Name = "bnPart";
            this.bnPart.Size = new global::System.Drawing.Size(105, 28);
            this.bnPart.TabIndex = 22;
            this.bnPart.Text = "&Part";
            this.bnPart.Click += new global::System.EventHandler(this.bnPart_Click);
            // 
            // tbLifeCode
            // 
            this.tbLifeCode.Location = new global::System.Drawing.Point(216, 34);
            this.tbLifeCode.MaxLength = 64;
            this.tbLifeCode.Name = "tbLifeCode";
            this.tbLifeCode.Size = new global::System.Drawing.Size(133, 20);
            this.tbLifeCode.TabIndex = 3;
            this.tbLifeCode.Leave += new global::System.EventHandler(this.tbLifeCode_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = global::System.Drawing.Color.Transparent;
            this.label3.Location = new global::System.Drawing.Point(213, 18);
            this.label3.Name = "label3";
            this.label3.Size = new global::System.Drawing.Size(52, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Life Code";
            // 
            // tbDescription
            // 
            this.tbDescription.Enabled = false;
            this.tbDescription.Location = new global::System.Drawing.Point(16, 79);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new global::System.Drawing.Size(333, 20);
            this.tbDescription.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = global::System.Drawing.Color.Transparent;
            this.label2.Location = new global::System.Drawing.Point(16, 63);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(60, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Description";
            // 
            // cbAccident
            // 
            this.cbAccident.AutoSize = true;
            this.cbAccident.BackColor = global::System.Drawing.Color.Transparent;
            this.cbAccident.Location = new global::System.Drawing.Point(575, 174);
            this.cbAccident.Name = "cbAccident";
            this.cbAccident.Size = new global::System.Drawing.Size(117, 17);
            this.cbAccident.TabIndex = 20;
            this.cbAccident.Text = "Accident Damaged";
            ultraToolTipInfo1.ToolTipText = "When checked the component may be accident damaged and requires inspection";
            this.ultraToolTipManager1.SetUltraToolTip(this.cbAccident, ultraToolTipInfo1);
            this.cbAccident.UseVisualStyleBackColor = false;
            // 
            // tbDateAdded
            // 
            this.tbDateAdded.Enabled = false;
            this.tbDateAdded.Location = new global::System.Drawing.Point(363, 34);
            this.tbDateAdded.Name = "tbDateAdded";
            this.tbDateAdded.Size = new global::System.Drawing.Size(136, 20);
            this.tbDateAdded.TabIndex = 5;
            this.tbDateAdded.Text = "17/06/2010 15:00:00";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = global::System.Drawing.Color.Transparent;
            this.label17.Location = new global::System.Drawing.Point(360, 15);
            this.label17.Name = "label17";
            this.label17.Size = new global::System.Drawing.Size(44, 13);
            this.label17.TabIndex = 4;
            this.label17.Text = "Created";
            // 
            // bnNextComponent
            // 
            this.bnNextComponent.Anchor = global::System.Windows.Forms.AnchorStyles.Right | global::System.Windows.Forms.AnchorStyles.Top;
            appearance5.Image = global::CALDARIO.LifeCheck.Properties.Resources.Right_24;
            this.bnNextComponent.Appearance = appearance5;
            this.bnNextComponent.Location = new global::System.Drawing.Point(791, 7);
            this.bnNextComponent.Name = "bnNextComponent";
            this.bnNextComponent.Size = new global::System.Drawing.Size(31, 28);
            this.bnNextComponent.TabIndex = 33;
            ultraToolTipInfo10.ToolTipText = "Next instance of this Component";
            this.ultraToolTipManager1.SetUltraToolTip(this.bnNextComponent, ultraToolTipInfo10);
            this.bnNextComponent.Click += new global::System.EventHandler(this.bnNextComponent_Click);
            // 
            // bnPrevComponent
            // 
            this.bnPrevComponent.Anchor = global::System.Windows.Forms.AnchorStyles.Right | global::System.Windows.Forms.AnchorStyles.Top;
            appearance143.Image = global::CALDARIO.LifeCheck.Properties.Resources.Left_24;
            this.bnPrevComponent.Appearance = appearance143;
            this.bnPrevComponent.Location = new global::System.Drawing.Point(754, 7);
            this.bnPrevComponent.Name = "bnPrevComponent";
            this.bnPrevComponent.Size = new global::System.Drawing.Size(31, 28);
            this.bnPrevComponent.TabIndex = 32;
            ultraToolTipInfo11.ToolTipText = "Previous Instance of this Component";
            this.ultraToolTipManager1.SetUltraToolTip(this.bnPrevComponent, ultraToolTipInfo11);
            this.bnPrevComponent.Click += new global::System.EventHandler(this.bnPrevComponent_Click);
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            appearance6.BackColor = global::System.Drawing.Color.Transparent;
            this.ultraTabControl1.Appearance = appearance6;
            this.ultraTabControl1.Controls.Add(this.utpcLifeValues);
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.utpcHistory);
            this.ultraTabControl1.Controls.Add(this.utpcChecks);
            this.ultraTabControl1.Controls.Add(this.utpcDocuments);
            this.ultraTabControl1.Controls.Add(this.utpcNotes);
            this.ultraTabControl1.Controls.Add(this.utpcCalibrations);
            this.ultraTabControl1.Controls.Add(this.utpcExtensionFields);
            this.ultraTabControl1.Controls.Add(this.utpcFaults);
            this.ultraTabControl1.Controls.Add(this.utpcGeneral);
            this.ultraTabControl1.Location = new global::System.Drawing.Point(16, 198);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new global::System.Drawing.Size(805, 376);
            this.ultraTabControl1.TabIndex = 23;
            this.ultraTabControl1.TabPadding = new global::System.Drawing.Size(5, 5);
            appearance144.Image = global::CALDARIO.LifeCheck.Properties.Resources.life_16;
            ultraTab1.Appearance = appearance144;
            ultraTab1.Key = "General";
            ultraTab1.TabPage = this.utpcLifeValues;
            ultraTab1.Text = "Life Values";
            appearance145.Image = global::CALDARIO.LifeCheck.Properties.Resources.component_16;
            ultraTab2.Appearance = appearance145;
            ultraTab2.TabPage = this.utpcGeneral;
            ultraTab2.Text = "General";
            appearance146.Image = global::CALDARIO.LifeCheck.Properties.Resources.checks_16;
            ultraTab3.Appearance = appearance146;
            ultraTab3.Key = "Checks";
            ultraTab3.TabPage = this.utpcChecks;
            ultraTab3.Text = "Checks";
            appearance147.Image = global::CALDARIO.LifeCheck.Properties.Resources.session_history_16;
            ultraTab4.Appearance = appearance147;
            ultraTab4.Key = "History";
            ultraTab4.TabPage = this.utpcHistory;
            ultraTab4.Text = "History";
            appearance148.Image = global::CALDARIO.LifeCheck.Properties.Resources.extension_32;
            ultraTab5.Appearance = appearance148;
            ultraTab5.Key = "Extension";
            ultraTab5.TabPage = this.utpcExtensionFields;
            ultraTab5.Text = "Extension Fields";
            appearance149.Image = global::CALDARIO.LifeCheck.Properties.Resources.Document_16;
            ultraTab6.Appearance = appearance149;
            ultraTab6.Key = "Documents";
            ultraTab6.TabPage = this.utpcDocuments;
            ultraTab6.Text = "Documents";
            appearance150.Image = global::CALDARIO.LifeCheck.Properties.Resources.note_16;
            ultraTab7.Appearance = appearance150;
            ultraTab7.Key = "Notes";
            ultraTab7.TabPage = this.utpcNotes;
            ultraTab7.Text = "Notes";
            appearance151.Image = global::CALDARIO.LifeCheck.Properties.Resources.calibrate_32;
            ultraTab8.Appearance = appearance151;
            ultraTab8.Key = "Calibrations";
            ultraTab8.TabPage = this.utpcCalibrations;
            ultraTab8.Text = "Calibrations";
            appearance152.Image = global::CALDARIO.LifeCheck.Properties.Resources.faulttracking_32;
            ultraTab9.Appearance = appearance152;
            ultraTab9.TabPage = this.utpcFaults;
            ultraTab9.Text = "Faults";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new global::System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new global::System.Drawing.Size(801, 342);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Location = new global::System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new global::System.Drawing.Size(576, 451);
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = global::System.Windows.Forms.AnchorStyles.Right | global::System.Windows.Forms.AnchorStyles.Bottom;
            appearance153.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance153;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new global::System.Drawing.Point(743, 591);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new global::System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 38;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOk
            // 
            this.bnOk.Anchor = global::System.Windows.Forms.AnchorStyles.Right | global::System.Windows.Forms.AnchorStyles.Bottom;
            appearance154.Image = global::CALDARIO.LifeCheck.Properties.Resources.Save_16;
            this.bnOk.Appearance = appearance154;
            this.bnOk.Location = new global::System.Drawing.Point(647, 591);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new global::System.Drawing.Size(90, 28);
            this.bnOk.TabIndex = 37;
            this.bnOk.Text = "&Save";
            this.bnOk.Click += new global::System.EventHandler(this.bnOk_Click);
            // 
            // tbClass
            // 
            this.tbClass.Enabled = false;
            this.tbClass.Location = new global::System.Drawing.Point(365, 80);
            this.tbClass.Name = "tbClass";
            this.tbClass.Size = new global::System.Drawing.Size(160, 20);
            this.tbClass.TabIndex = 13;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = global::System.Drawing.Color.Transparent;
            this.label26.Location = new global::System.Drawing.Point(362, 65);
            this.label26.Name = "label26";
            this.label26.Size = new global::System.Drawing.Size(32, 13);
            this.label26.TabIndex = 12;
            this.label26.Text = "Class";
            // 
            // ddlStatus
            // 
            this.ddlStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ddlStatus.Location = new global::System.Drawing.Point(543, 33);
            this.ddlStatus.Name = "ddlStatus";
            this.ddlStatus.Size = new global::System.Drawing.Size(160, 21);
            this.ddlStatus.TabIndex = 11;
            ultraToolTipInfo12.ToolTipText = "Select the current state to be applied to this component";
            this.ultraToolTipManager1.SetUltraToolTip(this.ddlStatus, ultraToolTipInfo12);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = global::System.Drawing.Color.Transparent;
            this.label7.Location = new global::System.Drawing.Point(543, 17);
            this.label7.Name = "label7";
            this.label7.Size = new global::System.Drawing.Size(37, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Status";
            // 
            // nupSundryCount
            // 
            this.nupSundryCount.BackColor = global::System.Drawing.SystemColors.Window;
            this.nupSundryCount.Location = new global::System.Drawing.Point(758, 81);
            this.nupSundryCount.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nupSundryCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupSundryCount.Name = "nupSundryCount";
            this.nupSundryCount.Size = new global::System.Drawing.Size(57, 20);
            this.nupSundryCount.TabIndex = 7;
            this.nupSundryCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblSundryCount
            // 
            this.lblSundryCount.AutoSize = true;
            this.lblSundryCount.BackColor = global::System.Drawing.Color.Transparent;
            this.lblSundryCount.Location = new global::System.Drawing.Point(755, 65);
            this.lblSundryCount.Name = "lblSundryCount";
            this.lblSundryCount.Size = new global::System.Drawing.Size(35, 13);
            this.lblSundryCount.TabIndex = 6;
            this.lblSundryCount.Text = "Count";
            this.lblSundryCount.Visible = false;
            // 
            // tbLocation
            // 
            this.tbLocation.Enabled = false;
            this.tbLocation.Location = new global::System.Drawing.Point(16, 126);
            this.tbLocation.Name = "tbLocation";
            this.tbLocation.Size = new global::System.Drawing.Size(333, 20);
            this.tbLocation.TabIndex = 15;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = global::System.Drawing.Color.Transparent;
            this.label6.Location = new global::System.Drawing.Point(16, 110);
            this.label6.Name = "label6";
            this.label6.Size = new global::System.Drawing.Size(48, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Location";
            // 
            // tbPartNumber
            // 
            this.tbPartNumber.Enabled = false;
            this.tbPartNumber.Location = new global::System.Drawing.Point(16, 33);
            this.tbPartNumber.Name = "tbPartNumber";
            this.tbPartNumber.Size = new global::System.Drawing.Size(181, 20);
            this.tbPartNumber.TabIndex = 1;
            this.tbPartNumber.Text = "12345678901234567890";
            // 
            // lblPartNumber
            // 
            this.lblPartNumber.AutoSize = true;
            this.lblPartNumber.BackColor = global::System.Drawing.Color.Transparent;
            this.lblPartNumber.Location = new global::System.Drawing.Point(16, 18);
            this.lblPartNumber.Name = "lblPartNumber";
            this.lblPartNumber.Size = new global::System.Drawing.Size(43, 13);
            this.lblPartNumber.TabIndex = 0;
            this.lblPartNumber.Text = "Part No";
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // cbSingleUse
            // 
            this.cbSingleUse.AutoSize = true;
            this.cbSingleUse.BackColor = global::System.Drawing.Color.Transparent;
            this.cbSingleUse.Enabled = false;
            this.cbSingleUse.Location = new global::System.Drawing.Point(466, 174);
            this.cbSingleUse.Name = "cbSingleUse";
            this.cbSingleUse.Size = new global::System.Drawing.Size(77, 17);
            this.cbSingleUse.TabIndex = 22;
            this.cbSingleUse.Text = "Single-Use";
            ultraToolTipInfo13.ToolTipText = "This part and all component instances are not lifed";
            this.ultraToolTipManager1.SetUltraToolTip(this.cbSingleUse, ultraToolTipInfo13);
            this.cbSingleUse.UseVisualStyleBackColor = false;
            // 
            // cbNonLifedPart
            // 
            this.cbNonLifedPart.AutoSize = true;
            this.cbNonLifedPart.BackColor = global::System.Drawing.Color.Transparent;
            this.cbNonLifedPart.Enabled = false;
            this.cbNonLifedPart.Location = new global::System.Drawing.Point(365, 174);
            this.cbNonLifedPart.Name = "cbNonLifedPart";
            this.cbNonLifedPart.Size = new global::System.Drawing.Size(69, 17);
            this.cbNonLifedPart.TabIndex = 21;
            this.cbNonLifedPart.Text = "Not Lifed";
            ultraToolTipInfo14.ToolTipText = "This part and all component instances are not lifed";
            this.ultraToolTipManager1.SetUltraToolTip(this.cbNonLifedPart, ultraToolTipInfo14);
            this.cbNonLifedPart.UseVisualStyleBackColor = false;
            // 
            // comboDirection
            // 
            this.comboDirection.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboDirection.Location = new global::System.Drawing.Point(543, 79);
            this.comboDirection.Name = "comboDirection";
            this.comboDirection.Size = new global::System.Drawing.Size(160, 21);
            this.comboDirection.TabIndex = 40;
            ultraToolTipInfo15.ToolTipText = "Select the current state to be applied to this component";
            this.ultraToolTipManager1.SetUltraToolTip(this.comboDirection, ultraToolTipInfo15);
            // 
            // bnExport
            // 
            this.bnExport.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Bottom;
            appearance155.Image = global::CALDARIO.LifeCheck.Properties.Resources.export_16;
            this.bnExport.Appearance = appearance155;
            this.bnExport.Location = new global::System.Drawing.Point(14, 591);
            this.bnExport.Name = "bnExport";
            this.bnExport.Size = new global::System.Drawing.Size(90, 28);
            this.bnExport.TabIndex = 36;
            this.bnExport.Text = "&Export...";
            this.bnExport.Click += new global::System.EventHandler(this.bnExport_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = global::System.Drawing.Color.Transparent;
            this.label19.Location = new global::System.Drawing.Point(362, 110);
            this.label19.Name = "label19";
            this.label19.Size = new global::System.Drawing.Size(35, 13);
            this.label19.TabIndex = 18;
            this.label19.Text = "Notes";
            // 
            // tbAdditionalInformation
            // 
            this.tbAdditionalInformation.Location = new global::System.Drawing.Point(363, 126);
            this.tbAdditionalInformation.MaxLength = 512;
            this.tbAdditionalInformation.Name = "tbAdditionalInformation";
            this.tbAdditionalInformation.Size = new global::System.Drawing.Size(452, 20);
            this.tbAdditionalInformation.TabIndex = 19;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = global::System.Drawing.Color.Transparent;
            this.label11.Location = new global::System.Drawing.Point(16, 153);
            this.label11.Name = "label11";
            this.label11.Size = new global::System.Drawing.Size(51, 13);
            this.label11.TabIndex = 16;
            this.label11.Text = "Assembly";
            // 
            // tbParentAssembly
            // 
            this.tbParentAssembly.Enabled = false;
            this.tbParentAssembly.Location = new global::System.Drawing.Point(16, 172);
            this.tbParentAssembly.Name = "tbParentAssembly";
            this.tbParentAssembly.Size = new global::System.Drawing.Size(334, 20);
            this.tbParentAssembly.TabIndex = 17;
            // 
            // lblDirection
            // 
            this.lblDirection.AutoSize = true;
            this.lblDirection.BackColor = global::System.Drawing.Color.Transparent;
            this.lblDirection.Location = new global::System.Drawing.Point(543, 63);
            this.lblDirection.Name = "lblDirection";
            this.lblDirection.Size = new global::System.Drawing.Size(86, 13);
            this.lblDirection.TabIndex = 39;
            this.lblDirection.Text = "Current Direction";
            // 
            // FormComponentProperties
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(834, 631);
            this.Controls.Add(this.bnRemoveSession);
            this.Controls.Add(this.comboDirection);
            this.Controls.Add(this.bnAddSession);
            this.Controls.Add(this.lblDirection);
            this.Controls.Add(this.cbNonLifedPart);
            this.Controls.Add(this.cbSingleUse);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbParentAssembly);
            this.Controls.Add(this.bnPrevComponent);
            this.Controls.Add(this.bnNextComponent);
            this.Controls.Add(this.tbAdditionalInformation);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.bnExport);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOk);
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.tbPartNumber);
            this.Controls.Add(this.tbClass);
            this.Controls.Add(this.tbLifeCode);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbAccident);
            this.Controls.Add(this.ddlStatus);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbDateAdded);
            this.Controls.Add(this.lblPartNumber);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.nupSundryCount);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.tbLocation);
            this.Controls.Add(this.lblSundryCount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.bnPart);
            this.MinimumSize = new global::System.Drawing.Size(850, 670);
            this.Name = "FormComponentProperties";
            this.Text = "Component Properties";
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.FormComponentProperties_FormClosing);
            this.Load += new global::System.EventHandler(this.FormComponentProperties_Load);
            this.utpcLifeValues.ResumeLayout(false);
            this.utpcLifeValues.PerformLayout();
            this.panelCycles.ResumeLayout(false);
            this.panelCycles.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.nupCycles)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.nupStarts)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dtpExpiryDate)).EndInit();
            this.panelLifeValues.ResumeLayout(false);
            this.panelLifeValues.PerformLayout();
            this.utpcGeneral.ResumeLayout(false);
            this.utpcGeneral.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.comboTeam)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.comboOwnerDepartment)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.uceUnitPrice)).EndInit();
            this.utpcChecks.ResumeLayout(false);
            this.utpcChecks.PerformLayout();
            this.utpcHistory.ResumeLayout(false);
            this.cmsHistory.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.gridHistory)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.ultraCalcManager1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dsHistory)).EndInit();
            this.panelTargetTop.ResumeLayout(false);
            this.panelTargetTop.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.dteHistoryBaseDate)).EndInit();
            this.utpcExtensionFields.ResumeLayout(false);
            this.utpcExtensionFields.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.ugbExtensionFields)).EndInit();
            this.utpcDocuments.ResumeLayout(false);
            this.utpcNotes.ResumeLayout(false);
            this.utpcCalibrations.ResumeLayout(false);
            this.utpcCalibrations.PerformLayout();
            this.panelCalibrations.ResumeLayout(false);
            this.panelCalibrations.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridCalibrationValues)).EndInit();
            this.cmsCalibrations.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.udsCalibrations)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.comboCalibrations)).EndInit();
            this.utpcFaults.ResumeLayout(false);
            this.panelFaultsTop.ResumeLayout(false);
            this.panelFaultsTop.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.ddlStatus)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.nupSundryCount)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.comboDirection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
