namespace CALDARIO.LifeCheck
{
    partial class ComponentColumnChooser
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComponentColumnChooser));
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelControls = new System.Windows.Forms.Panel();
            this.cbWeightedPercentLeft = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbWeightedDistanceLeft = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCycles = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbComment = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbLifePercentLeftTest = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbLifePercentLeftRace = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbLastUpdated = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbComponentId = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbDirection = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbPartType = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbSubSection = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbSection = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbTeam = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbFirstUsedOn = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbFirstUsed = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbParentAssembly = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbLastUsed = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbTime2Run = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbTime2Left = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbTime1Left = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbAdditionalInformation = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbDateAdded = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCost = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbWeight = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbTime1Run = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbTime2Limit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbTime1Limit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbExpiryDate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbMfrPartNumber = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbPartClass = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbAccident = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbStatus = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbWeightedDistanceLimit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbLastNote = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCurrentLocation = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbBatchNumber = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbIssueNumber = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbStarts = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbWeightedDistanceRun = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbDistanceRun = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbLifeLeftTest = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbLifeNewTest = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbLifeLeftRace = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbLifeNewRace = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbLifeCode = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbDescription = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbPartNumber = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utpcChecks = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugpCheck12 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraCheckEditor25 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor26 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor27 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor28 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor29 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor30 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor31 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor32 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor33 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor34 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor35 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor36 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugpCheck11 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraCheckEditor37 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor38 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor39 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor40 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor41 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor42 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor43 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor44 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor45 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor46 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor47 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor48 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugpCheck10 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraCheckEditor13 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor14 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor15 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor16 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor17 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor18 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor19 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor20 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor21 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor22 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor23 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor24 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugpCheck9 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor5 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor6 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor7 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor8 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor9 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor10 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor11 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor12 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugpCheck8 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbCheck8LastDone = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck8NextDue = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck8Interval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck8TimeSinceLast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck8TimeToNext = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck8TimeInterval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck8TestSinceLast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck8RaceSinceLast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck8TestToNext = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck8TestInterval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck8RaceToNext = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck8RaceInterval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugpCheck6 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbCheck7LastDone = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck7NextDue = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck7Interval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck7TimeSinceLast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck7TimeToNext = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck7TimeInterval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck7TestSinceLast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck7RaceSinceLast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck7TestToNext = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck7TestInterval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck7RaceToNext = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck7RaceInterval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugpCheck4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbCheck6LastDone = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck6NextDue = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck6Interval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck6TimeSinceLast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck6TimeToNext = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck6TimeInterval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck6TestSinceLast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck6RaceSinceLast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck6TestToNext = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck6TestInterval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck6RaceToNext = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck6RaceInterval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugpCheck2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbCheck5LastDone = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck5NextDue = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck5Interval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck5TimeSinceLast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck5TimeToNext = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck5TimeInterval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck5TestSinceLast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck5RaceSinceLast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck5TestToNext = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck5TestInterval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck5RaceToNext = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck5RaceInterval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugpCheck7 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbCheck4LastDone = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck4TimeSinceLast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck4NextDue = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck4Interval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck4TestSinceLast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck4TimeToNext = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck4TimeInterval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck4RaceSinceLast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck4TestToNext = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck4TestInterval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck4RaceToNext = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck4RaceInterval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugpCheck5 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbCheck3LastDone = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck3NextDue = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck3Interval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck3TimeSinceLast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck3TestSinceLast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck3TimeToNext = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck3TimeInterval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck3RaceSinceLast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck3TestToNext = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck3TestInterval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck3RaceToNext = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck3RaceInterval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugpCheck3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbCheck2LastDone = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck2NextDue = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck2Interval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck2TimeSinceLast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck2TimeToNext = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck2TimeInterval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck2TestSinceLast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck2RaceSinceLast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck2TestToNext = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck2TestInterval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck2RaceToNext = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck2RaceInterval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugpCheck1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbCheck1LastDone = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck1NextDue = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck1Interval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck1TimeSinceLast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck1TimeToNext = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck1TimeInterval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck1TestSinceLast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck1RaceSinceLast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck1TestToNext = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck1TestInterval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck1RaceToNext = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCheck1RaceInterval = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugbExtensionFields = new Infragistics.Win.Misc.UltraGroupBox();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOk = new Infragistics.Win.Misc.UltraButton();
            this.bnReset = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraGridBagLayoutManager1 = new Infragistics.Win.Misc.UltraGridBagLayoutManager(this.components);
            this.cbParentPath = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl1.SuspendLayout();
            this.panelControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbWeightedPercentLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWeightedDistanceLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCycles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLifePercentLeftTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLifePercentLeftRace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLastUpdated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbComponentId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDirection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPartType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSubSection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTeam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFirstUsedOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFirstUsed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbParentAssembly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLastUsed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTime2Run)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTime2Left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTime1Left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAdditionalInformation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDateAdded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTime1Run)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTime2Limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTime1Limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbExpiryDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMfrPartNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPartClass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAccident)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWeightedDistanceLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLastNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCurrentLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBatchNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIssueNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStarts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWeightedDistanceRun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDistanceRun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLifeLeftTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLifeNewTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLifeLeftRace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLifeNewRace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLifeCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPartNumber)).BeginInit();
            this.utpcChecks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpCheck12)).BeginInit();
            this.ugpCheck12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpCheck11)).BeginInit();
            this.ugpCheck11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpCheck10)).BeginInit();
            this.ugpCheck10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpCheck9)).BeginInit();
            this.ugpCheck9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpCheck8)).BeginInit();
            this.ugpCheck8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck8LastDone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck8NextDue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck8Interval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck8TimeSinceLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck8TimeToNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck8TimeInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck8TestSinceLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck8RaceSinceLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck8TestToNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck8TestInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck8RaceToNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck8RaceInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpCheck6)).BeginInit();
            this.ugpCheck6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck7LastDone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck7NextDue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck7Interval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck7TimeSinceLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck7TimeToNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck7TimeInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck7TestSinceLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck7RaceSinceLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck7TestToNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck7TestInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck7RaceToNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck7RaceInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpCheck4)).BeginInit();
            this.ugpCheck4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck6LastDone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck6NextDue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck6Interval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck6TimeSinceLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck6TimeToNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck6TimeInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck6TestSinceLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck6RaceSinceLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck6TestToNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck6TestInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck6RaceToNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck6RaceInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpCheck2)).BeginInit();
            this.ugpCheck2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck5LastDone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck5NextDue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck5Interval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck5TimeSinceLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck5TimeToNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck5TimeInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck5TestSinceLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck5RaceSinceLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck5TestToNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck5TestInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck5RaceToNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck5RaceInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpCheck7)).BeginInit();
            this.ugpCheck7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck4LastDone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck4TimeSinceLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck4NextDue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck4Interval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck4TestSinceLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck4TimeToNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck4TimeInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck4RaceSinceLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck4TestToNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck4TestInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck4RaceToNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck4RaceInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpCheck5)).BeginInit();
            this.ugpCheck5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck3LastDone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck3NextDue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck3Interval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck3TimeSinceLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck3TestSinceLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck3TimeToNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck3TimeInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck3RaceSinceLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck3TestToNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck3TestInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck3RaceToNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck3RaceInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpCheck3)).BeginInit();
            this.ugpCheck3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck2LastDone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck2NextDue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck2Interval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck2TimeSinceLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck2TimeToNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck2TimeInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck2TestSinceLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck2RaceSinceLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck2TestToNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck2TestInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck2RaceToNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck2RaceInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpCheck1)).BeginInit();
            this.ugpCheck1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck1LastDone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck1NextDue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck1Interval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck1TimeSinceLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck1TimeToNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck1TimeInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck1TestSinceLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck1RaceSinceLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck1TestToNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck1TestInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck1RaceToNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck1RaceInterval)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbExtensionFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridBagLayoutManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbParentPath)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.panelControls);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(856, 562);
            // 
            // panelControls
            // 
            this.panelControls.BackColor = System.Drawing.Color.White;
            this.panelControls.Controls.Add(this.cbParentPath);
            this.panelControls.Controls.Add(this.cbWeightedPercentLeft);
            this.panelControls.Controls.Add(this.cbWeightedDistanceLeft);
            this.panelControls.Controls.Add(this.cbCycles);
            this.panelControls.Controls.Add(this.cbComment);
            this.panelControls.Controls.Add(this.cbLifePercentLeftTest);
            this.panelControls.Controls.Add(this.cbLifePercentLeftRace);
            this.panelControls.Controls.Add(this.cbLastUpdated);
            this.panelControls.Controls.Add(this.cbComponentId);
            this.panelControls.Controls.Add(this.cbDirection);
            this.panelControls.Controls.Add(this.cbPartType);
            this.panelControls.Controls.Add(this.cbSubSection);
            this.panelControls.Controls.Add(this.cbSection);
            this.panelControls.Controls.Add(this.cbTeam);
            this.panelControls.Controls.Add(this.cbFirstUsedOn);
            this.panelControls.Controls.Add(this.cbFirstUsed);
            this.panelControls.Controls.Add(this.cbParentAssembly);
            this.panelControls.Controls.Add(this.cbLastUsed);
            this.panelControls.Controls.Add(this.cbTime2Run);
            this.panelControls.Controls.Add(this.cbTime2Left);
            this.panelControls.Controls.Add(this.cbTime1Left);
            this.panelControls.Controls.Add(this.cbAdditionalInformation);
            this.panelControls.Controls.Add(this.cbDateAdded);
            this.panelControls.Controls.Add(this.cbCost);
            this.panelControls.Controls.Add(this.cbWeight);
            this.panelControls.Controls.Add(this.cbTime1Run);
            this.panelControls.Controls.Add(this.cbTime2Limit);
            this.panelControls.Controls.Add(this.cbTime1Limit);
            this.panelControls.Controls.Add(this.cbExpiryDate);
            this.panelControls.Controls.Add(this.cbMfrPartNumber);
            this.panelControls.Controls.Add(this.cbPartClass);
            this.panelControls.Controls.Add(this.cbAccident);
            this.panelControls.Controls.Add(this.cbStatus);
            this.panelControls.Controls.Add(this.cbWeightedDistanceLimit);
            this.panelControls.Controls.Add(this.cbLastNote);
            this.panelControls.Controls.Add(this.cbCurrentLocation);
            this.panelControls.Controls.Add(this.cbBatchNumber);
            this.panelControls.Controls.Add(this.cbIssueNumber);
            this.panelControls.Controls.Add(this.cbStarts);
            this.panelControls.Controls.Add(this.cbWeightedDistanceRun);
            this.panelControls.Controls.Add(this.cbDistanceRun);
            this.panelControls.Controls.Add(this.cbLifeLeftTest);
            this.panelControls.Controls.Add(this.cbLifeNewTest);
            this.panelControls.Controls.Add(this.cbLifeLeftRace);
            this.panelControls.Controls.Add(this.cbLifeNewRace);
            this.panelControls.Controls.Add(this.cbLifeCode);
            this.panelControls.Controls.Add(this.cbDescription);
            this.panelControls.Controls.Add(this.cbPartNumber);
            this.panelControls.Location = new System.Drawing.Point(2, 3);
            this.panelControls.Name = "panelControls";
            this.panelControls.Size = new System.Drawing.Size(819, 438);
            this.panelControls.TabIndex = 0;
            // 
            // cbWeightedPercentLeft
            // 
            this.cbWeightedPercentLeft.AutoSize = true;
            this.cbWeightedPercentLeft.Location = new System.Drawing.Point(367, 132);
            this.cbWeightedPercentLeft.Name = "cbWeightedPercentLeft";
            this.cbWeightedPercentLeft.Size = new System.Drawing.Size(151, 17);
            this.cbWeightedPercentLeft.TabIndex = 15;
            this.cbWeightedPercentLeft.Text = "Weighted Distance % Left";
            // 
            // cbWeightedDistanceLeft
            // 
            this.cbWeightedDistanceLeft.Location = new System.Drawing.Point(190, 132);
            this.cbWeightedDistanceLeft.Name = "cbWeightedDistanceLeft";
            this.cbWeightedDistanceLeft.Size = new System.Drawing.Size(143, 20);
            this.cbWeightedDistanceLeft.TabIndex = 14;
            this.cbWeightedDistanceLeft.Text = "Weighted Distance Left";
            // 
            // cbCycles
            // 
            this.cbCycles.Location = new System.Drawing.Point(367, 106);
            this.cbCycles.Name = "cbCycles";
            this.cbCycles.Size = new System.Drawing.Size(143, 20);
            this.cbCycles.TabIndex = 12;
            this.cbCycles.Text = "On/Off/Cycles";
            // 
            // cbComment
            // 
            this.cbComment.Checked = true;
            this.cbComment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbComment.Enabled = false;
            this.cbComment.Location = new System.Drawing.Point(190, 13);
            this.cbComment.Name = "cbComment";
            this.cbComment.Size = new System.Drawing.Size(75, 20);
            this.cbComment.TabIndex = 1;
            this.cbComment.Text = "Comment";
            // 
            // cbLifePercentLeftTest
            // 
            this.cbLifePercentLeftTest.Location = new System.Drawing.Point(367, 80);
            this.cbLifePercentLeftTest.Name = "cbLifePercentLeftTest";
            this.cbLifePercentLeftTest.Size = new System.Drawing.Size(120, 20);
            this.cbLifePercentLeftTest.TabIndex = 9;
            this.cbLifePercentLeftTest.Text = "Life Left (Test)";
            // 
            // cbLifePercentLeftRace
            // 
            this.cbLifePercentLeftRace.Location = new System.Drawing.Point(367, 54);
            this.cbLifePercentLeftRace.Name = "cbLifePercentLeftRace";
            this.cbLifePercentLeftRace.Size = new System.Drawing.Size(120, 20);
            this.cbLifePercentLeftRace.TabIndex = 6;
            this.cbLifePercentLeftRace.Text = "Life Left (Race)";
            // 
            // cbLastUpdated
            // 
            this.cbLastUpdated.Location = new System.Drawing.Point(588, 317);
            this.cbLastUpdated.Name = "cbLastUpdated";
            this.cbLastUpdated.Size = new System.Drawing.Size(120, 20);
            this.cbLastUpdated.TabIndex = 38;
            this.cbLastUpdated.Text = "Last Updated";
            // 
            // cbComponentId
            // 
            this.cbComponentId.Location = new System.Drawing.Point(367, 369);
            this.cbComponentId.Name = "cbComponentId";
            this.cbComponentId.Size = new System.Drawing.Size(120, 20);
            this.cbComponentId.TabIndex = 45;
            this.cbComponentId.Text = "Component Id";
            // 
            // cbDirection
            // 
            this.cbDirection.Location = new System.Drawing.Point(190, 343);
            this.cbDirection.Name = "cbDirection";
            this.cbDirection.Size = new System.Drawing.Size(120, 20);
            this.cbDirection.TabIndex = 40;
            this.cbDirection.Text = "Direction";
            // 
            // cbPartType
            // 
            this.cbPartType.Location = new System.Drawing.Point(12, 343);
            this.cbPartType.Name = "cbPartType";
            this.cbPartType.Size = new System.Drawing.Size(120, 20);
            this.cbPartType.TabIndex = 39;
            this.cbPartType.Text = "Part Type";
            // 
            // cbSubSection
            // 
            this.cbSubSection.Location = new System.Drawing.Point(588, 343);
            this.cbSubSection.Name = "cbSubSection";
            this.cbSubSection.Size = new System.Drawing.Size(120, 20);
            this.cbSubSection.TabIndex = 42;
            this.cbSubSection.Text = "Sub-Section";
            // 
            // cbSection
            // 
            this.cbSection.Location = new System.Drawing.Point(367, 343);
            this.cbSection.Name = "cbSection";
            this.cbSection.Size = new System.Drawing.Size(120, 20);
            this.cbSection.TabIndex = 41;
            this.cbSection.Text = "Section";
            // 
            // cbTeam
            // 
            this.cbTeam.Location = new System.Drawing.Point(190, 369);
            this.cbTeam.Name = "cbTeam";
            this.cbTeam.Size = new System.Drawing.Size(120, 20);
            this.cbTeam.TabIndex = 44;
            this.cbTeam.Text = "Team";
            // 
            // cbFirstUsedOn
            // 
            this.cbFirstUsedOn.Location = new System.Drawing.Point(190, 317);
            this.cbFirstUsedOn.Name = "cbFirstUsedOn";
            this.cbFirstUsedOn.Size = new System.Drawing.Size(120, 20);
            this.cbFirstUsedOn.TabIndex = 36;
            this.cbFirstUsedOn.Text = "First Used On";
            // 
            // cbFirstUsed
            // 
            this.cbFirstUsed.Location = new System.Drawing.Point(12, 317);
            this.cbFirstUsed.Name = "cbFirstUsed";
            this.cbFirstUsed.Size = new System.Drawing.Size(120, 20);
            this.cbFirstUsed.TabIndex = 35;
            this.cbFirstUsed.Text = "First Used";
            // 
            // cbParentAssembly
            // 
            this.cbParentAssembly.Location = new System.Drawing.Point(367, 291);
            this.cbParentAssembly.Name = "cbParentAssembly";
            this.cbParentAssembly.Size = new System.Drawing.Size(120, 20);
            this.cbParentAssembly.TabIndex = 33;
            this.cbParentAssembly.Text = "Parent Assembly";
            // 
            // cbLastUsed
            // 
            this.cbLastUsed.Location = new System.Drawing.Point(367, 317);
            this.cbLastUsed.Name = "cbLastUsed";
            this.cbLastUsed.Size = new System.Drawing.Size(120, 20);
            this.cbLastUsed.TabIndex = 37;
            this.cbLastUsed.Text = "Last Used";
            // 
            // cbTime2Run
            // 
            this.cbTime2Run.Location = new System.Drawing.Point(367, 195);
            this.cbTime2Run.Name = "cbTime2Run";
            this.cbTime2Run.Size = new System.Drawing.Size(120, 20);
            this.cbTime2Run.TabIndex = 22;
            this.cbTime2Run.Text = "Time 2 Run";
            // 
            // cbTime2Left
            // 
            this.cbTime2Left.Location = new System.Drawing.Point(190, 195);
            this.cbTime2Left.Name = "cbTime2Left";
            this.cbTime2Left.Size = new System.Drawing.Size(120, 20);
            this.cbTime2Left.TabIndex = 21;
            this.cbTime2Left.Text = "Time 2 Left";
            // 
            // cbTime1Left
            // 
            this.cbTime1Left.Location = new System.Drawing.Point(190, 169);
            this.cbTime1Left.Name = "cbTime1Left";
            this.cbTime1Left.Size = new System.Drawing.Size(120, 20);
            this.cbTime1Left.TabIndex = 18;
            this.cbTime1Left.Text = "Time 1 Left";
            // 
            // cbAdditionalInformation
            // 
            this.cbAdditionalInformation.Location = new System.Drawing.Point(12, 395);
            this.cbAdditionalInformation.Name = "cbAdditionalInformation";
            this.cbAdditionalInformation.Size = new System.Drawing.Size(163, 20);
            this.cbAdditionalInformation.TabIndex = 47;
            this.cbAdditionalInformation.Text = "Additional Information";
            // 
            // cbDateAdded
            // 
            this.cbDateAdded.Location = new System.Drawing.Point(12, 369);
            this.cbDateAdded.Name = "cbDateAdded";
            this.cbDateAdded.Size = new System.Drawing.Size(120, 20);
            this.cbDateAdded.TabIndex = 43;
            this.cbDateAdded.Text = "Date Added";
            // 
            // cbCost
            // 
            this.cbCost.Location = new System.Drawing.Point(190, 291);
            this.cbCost.Name = "cbCost";
            this.cbCost.Size = new System.Drawing.Size(120, 20);
            this.cbCost.TabIndex = 32;
            this.cbCost.Text = "Cost";
            // 
            // cbWeight
            // 
            this.cbWeight.Location = new System.Drawing.Point(12, 291);
            this.cbWeight.Name = "cbWeight";
            this.cbWeight.Size = new System.Drawing.Size(120, 20);
            this.cbWeight.TabIndex = 31;
            this.cbWeight.Text = "Weight";
            // 
            // cbTime1Run
            // 
            this.cbTime1Run.Location = new System.Drawing.Point(367, 169);
            this.cbTime1Run.Name = "cbTime1Run";
            this.cbTime1Run.Size = new System.Drawing.Size(120, 20);
            this.cbTime1Run.TabIndex = 19;
            this.cbTime1Run.Text = "Time 1 Run";
            // 
            // cbTime2Limit
            // 
            this.cbTime2Limit.Location = new System.Drawing.Point(12, 195);
            this.cbTime2Limit.Name = "cbTime2Limit";
            this.cbTime2Limit.Size = new System.Drawing.Size(120, 20);
            this.cbTime2Limit.TabIndex = 20;
            this.cbTime2Limit.Text = "Time 2 Limit";
            // 
            // cbTime1Limit
            // 
            this.cbTime1Limit.Location = new System.Drawing.Point(12, 169);
            this.cbTime1Limit.Name = "cbTime1Limit";
            this.cbTime1Limit.Size = new System.Drawing.Size(120, 20);
            this.cbTime1Limit.TabIndex = 17;
            this.cbTime1Limit.Text = "Time 1 Limit";
            // 
            // cbExpiryDate
            // 
            this.cbExpiryDate.Location = new System.Drawing.Point(588, 239);
            this.cbExpiryDate.Name = "cbExpiryDate";
            this.cbExpiryDate.Size = new System.Drawing.Size(143, 20);
            this.cbExpiryDate.TabIndex = 26;
            this.cbExpiryDate.Text = "Expiration Date";
            // 
            // cbMfrPartNumber
            // 
            this.cbMfrPartNumber.Location = new System.Drawing.Point(588, 369);
            this.cbMfrPartNumber.Name = "cbMfrPartNumber";
            this.cbMfrPartNumber.Size = new System.Drawing.Size(120, 20);
            this.cbMfrPartNumber.TabIndex = 46;
            this.cbMfrPartNumber.Text = "Mfr Part Number";
            // 
            // cbPartClass
            // 
            this.cbPartClass.Location = new System.Drawing.Point(367, 239);
            this.cbPartClass.Name = "cbPartClass";
            this.cbPartClass.Size = new System.Drawing.Size(143, 20);
            this.cbPartClass.TabIndex = 25;
            this.cbPartClass.Text = "Part Class";
            // 
            // cbAccident
            // 
            this.cbAccident.Location = new System.Drawing.Point(367, 265);
            this.cbAccident.Name = "cbAccident";
            this.cbAccident.Size = new System.Drawing.Size(143, 20);
            this.cbAccident.TabIndex = 29;
            this.cbAccident.Text = "Accident Flag";
            // 
            // cbStatus
            // 
            this.cbStatus.Location = new System.Drawing.Point(588, 265);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(143, 20);
            this.cbStatus.TabIndex = 30;
            this.cbStatus.Text = "Status";
            // 
            // cbWeightedDistanceLimit
            // 
            this.cbWeightedDistanceLimit.Location = new System.Drawing.Point(12, 132);
            this.cbWeightedDistanceLimit.Name = "cbWeightedDistanceLimit";
            this.cbWeightedDistanceLimit.Size = new System.Drawing.Size(143, 20);
            this.cbWeightedDistanceLimit.TabIndex = 13;
            this.cbWeightedDistanceLimit.Text = "Weighted Distance Limit";
            // 
            // cbLastNote
            // 
            this.cbLastNote.Location = new System.Drawing.Point(190, 239);
            this.cbLastNote.Name = "cbLastNote";
            this.cbLastNote.Size = new System.Drawing.Size(143, 20);
            this.cbLastNote.TabIndex = 24;
            this.cbLastNote.Text = "Last Note";
            // 
            // cbCurrentLocation
            // 
            this.cbCurrentLocation.Location = new System.Drawing.Point(12, 239);
            this.cbCurrentLocation.Name = "cbCurrentLocation";
            this.cbCurrentLocation.Size = new System.Drawing.Size(143, 20);
            this.cbCurrentLocation.TabIndex = 23;
            this.cbCurrentLocation.Text = "Current Location";
            // 
            // cbBatchNumber
            // 
            this.cbBatchNumber.Location = new System.Drawing.Point(12, 265);
            this.cbBatchNumber.Name = "cbBatchNumber";
            this.cbBatchNumber.Size = new System.Drawing.Size(143, 20);
            this.cbBatchNumber.TabIndex = 27;
            this.cbBatchNumber.Text = "Batch Number";
            // 
            // cbIssueNumber
            // 
            this.cbIssueNumber.Location = new System.Drawing.Point(190, 265);
            this.cbIssueNumber.Name = "cbIssueNumber";
            this.cbIssueNumber.Size = new System.Drawing.Size(143, 20);
            this.cbIssueNumber.TabIndex = 28;
            this.cbIssueNumber.Text = "Issue Number";
            // 
            // cbStarts
            // 
            this.cbStarts.Location = new System.Drawing.Point(190, 106);
            this.cbStarts.Name = "cbStarts";
            this.cbStarts.Size = new System.Drawing.Size(143, 20);
            this.cbStarts.TabIndex = 11;
            this.cbStarts.Text = "Starts";
            // 
            // cbWeightedDistanceRun
            // 
            this.cbWeightedDistanceRun.Location = new System.Drawing.Point(588, 129);
            this.cbWeightedDistanceRun.Name = "cbWeightedDistanceRun";
            this.cbWeightedDistanceRun.Size = new System.Drawing.Size(143, 20);
            this.cbWeightedDistanceRun.TabIndex = 16;
            this.cbWeightedDistanceRun.Text = "Weighted Distance Run";
            // 
            // cbDistanceRun
            // 
            this.cbDistanceRun.Location = new System.Drawing.Point(12, 106);
            this.cbDistanceRun.Name = "cbDistanceRun";
            this.cbDistanceRun.Size = new System.Drawing.Size(120, 20);
            this.cbDistanceRun.TabIndex = 10;
            this.cbDistanceRun.Text = "Distance Run";
            // 
            // cbLifeLeftTest
            // 
            this.cbLifeLeftTest.Location = new System.Drawing.Point(190, 80);
            this.cbLifeLeftTest.Name = "cbLifeLeftTest";
            this.cbLifeLeftTest.Size = new System.Drawing.Size(120, 20);
            this.cbLifeLeftTest.TabIndex = 8;
            this.cbLifeLeftTest.Text = "Life Left (Test)";
            // 
            // cbLifeNewTest
            // 
            this.cbLifeNewTest.Location = new System.Drawing.Point(12, 80);
            this.cbLifeNewTest.Name = "cbLifeNewTest";
            this.cbLifeNewTest.Size = new System.Drawing.Size(120, 20);
            this.cbLifeNewTest.TabIndex = 7;
            this.cbLifeNewTest.Text = "Life New (Test)";
            // 
            // cbLifeLeftRace
            // 
            this.cbLifeLeftRace.Location = new System.Drawing.Point(190, 54);
            this.cbLifeLeftRace.Name = "cbLifeLeftRace";
            this.cbLifeLeftRace.Size = new System.Drawing.Size(120, 20);
            this.cbLifeLeftRace.TabIndex = 5;
            this.cbLifeLeftRace.Text = "Life Left (Race)";
            // 
            // cbLifeNewRace
            // 
            this.cbLifeNewRace.Location = new System.Drawing.Point(12, 54);
            this.cbLifeNewRace.Name = "cbLifeNewRace";
            this.cbLifeNewRace.Size = new System.Drawing.Size(120, 20);
            this.cbLifeNewRace.TabIndex = 4;
            this.cbLifeNewRace.Text = "Life New (Race)";
            // 
            // cbLifeCode
            // 
            this.cbLifeCode.Checked = true;
            this.cbLifeCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLifeCode.Enabled = false;
            this.cbLifeCode.Location = new System.Drawing.Point(588, 13);
            this.cbLifeCode.Name = "cbLifeCode";
            this.cbLifeCode.Size = new System.Drawing.Size(75, 20);
            this.cbLifeCode.TabIndex = 3;
            this.cbLifeCode.Text = "Life Code";
            // 
            // cbDescription
            // 
            this.cbDescription.Checked = true;
            this.cbDescription.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDescription.Enabled = false;
            this.cbDescription.Location = new System.Drawing.Point(367, 13);
            this.cbDescription.Name = "cbDescription";
            this.cbDescription.Size = new System.Drawing.Size(101, 20);
            this.cbDescription.TabIndex = 2;
            this.cbDescription.Text = Constants.DescriptionColumn;
            // 
            // cbPartNumber
            // 
            this.cbPartNumber.Checked = true;
            this.cbPartNumber.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPartNumber.Enabled = false;
            this.cbPartNumber.Location = new System.Drawing.Point(12, 13);
            this.cbPartNumber.Name = "cbPartNumber";
            this.cbPartNumber.Size = new System.Drawing.Size(106, 20);
            this.cbPartNumber.TabIndex = 0;
            this.cbPartNumber.Text = "Part Number";
            // 
            // utpcChecks
            // 
            this.utpcChecks.AutoScroll = true;
            this.utpcChecks.Controls.Add(this.ugpCheck12);
            this.utpcChecks.Controls.Add(this.ugpCheck11);
            this.utpcChecks.Controls.Add(this.ugpCheck10);
            this.utpcChecks.Controls.Add(this.ugpCheck9);
            this.utpcChecks.Controls.Add(this.ugpCheck8);
            this.utpcChecks.Controls.Add(this.ugpCheck6);
            this.utpcChecks.Controls.Add(this.ugpCheck4);
            this.utpcChecks.Controls.Add(this.ugpCheck2);
            this.utpcChecks.Controls.Add(this.ugpCheck7);
            this.utpcChecks.Controls.Add(this.ugpCheck5);
            this.utpcChecks.Controls.Add(this.ugpCheck3);
            this.utpcChecks.Controls.Add(this.ugpCheck1);
            this.utpcChecks.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcChecks.Name = "utpcChecks";
            this.utpcChecks.Size = new System.Drawing.Size(856, 562);
            // 
            // ugpCheck12
            // 
            this.ugpCheck12.Controls.Add(this.ultraCheckEditor25);
            this.ugpCheck12.Controls.Add(this.ultraCheckEditor26);
            this.ugpCheck12.Controls.Add(this.ultraCheckEditor27);
            this.ugpCheck12.Controls.Add(this.ultraCheckEditor28);
            this.ugpCheck12.Controls.Add(this.ultraCheckEditor29);
            this.ugpCheck12.Controls.Add(this.ultraCheckEditor30);
            this.ugpCheck12.Controls.Add(this.ultraCheckEditor31);
            this.ugpCheck12.Controls.Add(this.ultraCheckEditor32);
            this.ugpCheck12.Controls.Add(this.ultraCheckEditor33);
            this.ugpCheck12.Controls.Add(this.ultraCheckEditor34);
            this.ugpCheck12.Controls.Add(this.ultraCheckEditor35);
            this.ugpCheck12.Controls.Add(this.ultraCheckEditor36);
            appearance1.FontData.BoldAsString = "True";
            this.ugpCheck12.HeaderAppearance = appearance1;
            this.ugpCheck12.Location = new System.Drawing.Point(419, 663);
            this.ugpCheck12.Name = "ugpCheck12";
            this.ugpCheck12.Size = new System.Drawing.Size(402, 126);
            this.ugpCheck12.TabIndex = 14;
            this.ugpCheck12.Text = "Checks";
            // 
            // ultraCheckEditor25
            // 
            this.ultraCheckEditor25.AutoSize = true;
            this.ultraCheckEditor25.Location = new System.Drawing.Point(267, 103);
            this.ultraCheckEditor25.Name = "ultraCheckEditor25";
            this.ultraCheckEditor25.Size = new System.Drawing.Size(73, 17);
            this.ultraCheckEditor25.TabIndex = 11;
            this.ultraCheckEditor25.Text = "Last Done";
            // 
            // ultraCheckEditor26
            // 
            this.ultraCheckEditor26.AutoSize = true;
            this.ultraCheckEditor26.Location = new System.Drawing.Point(138, 103);
            this.ultraCheckEditor26.Name = "ultraCheckEditor26";
            this.ultraCheckEditor26.Size = new System.Drawing.Size(68, 17);
            this.ultraCheckEditor26.TabIndex = 10;
            this.ultraCheckEditor26.Text = "Next Due";
            // 
            // ultraCheckEditor27
            // 
            this.ultraCheckEditor27.AutoSize = true;
            this.ultraCheckEditor27.Location = new System.Drawing.Point(11, 103);
            this.ultraCheckEditor27.Name = "ultraCheckEditor27";
            this.ultraCheckEditor27.Size = new System.Drawing.Size(58, 17);
            this.ultraCheckEditor27.TabIndex = 9;
            this.ultraCheckEditor27.Text = "Interval";
            // 
            // ultraCheckEditor28
            // 
            this.ultraCheckEditor28.AutoSize = true;
            this.ultraCheckEditor28.Location = new System.Drawing.Point(267, 80);
            this.ultraCheckEditor28.Name = "ultraCheckEditor28";
            this.ultraCheckEditor28.Size = new System.Drawing.Size(102, 17);
            this.ultraCheckEditor28.TabIndex = 8;
            this.ultraCheckEditor28.Text = "Time Since Last";
            // 
            // ultraCheckEditor29
            // 
            this.ultraCheckEditor29.AutoSize = true;
            this.ultraCheckEditor29.Location = new System.Drawing.Point(138, 80);
            this.ultraCheckEditor29.Name = "ultraCheckEditor29";
            this.ultraCheckEditor29.Size = new System.Drawing.Size(89, 17);
            this.ultraCheckEditor29.TabIndex = 7;
            this.ultraCheckEditor29.Text = "Time To Next";
            // 
            // ultraCheckEditor30
            // 
            this.ultraCheckEditor30.AutoSize = true;
            this.ultraCheckEditor30.Location = new System.Drawing.Point(11, 80);
            this.ultraCheckEditor30.Name = "ultraCheckEditor30";
            this.ultraCheckEditor30.Size = new System.Drawing.Size(87, 17);
            this.ultraCheckEditor30.TabIndex = 6;
            this.ultraCheckEditor30.Text = "Time Interval";
            // 
            // ultraCheckEditor31
            // 
            this.ultraCheckEditor31.AutoSize = true;
            this.ultraCheckEditor31.Location = new System.Drawing.Point(267, 54);
            this.ultraCheckEditor31.Name = "ultraCheckEditor31";
            this.ultraCheckEditor31.Size = new System.Drawing.Size(107, 17);
            this.ultraCheckEditor31.TabIndex = 5;
            this.ultraCheckEditor31.Text = "Limit2 Since Last";
            // 
            // ultraCheckEditor32
            // 
            this.ultraCheckEditor32.AutoSize = true;
            this.ultraCheckEditor32.Location = new System.Drawing.Point(267, 28);
            this.ultraCheckEditor32.Name = "ultraCheckEditor32";
            this.ultraCheckEditor32.Size = new System.Drawing.Size(107, 17);
            this.ultraCheckEditor32.TabIndex = 2;
            this.ultraCheckEditor32.Text = "Limit1 Since Last";
            // 
            // ultraCheckEditor33
            // 
            this.ultraCheckEditor33.AutoSize = true;
            this.ultraCheckEditor33.Location = new System.Drawing.Point(138, 54);
            this.ultraCheckEditor33.Name = "ultraCheckEditor33";
            this.ultraCheckEditor33.Size = new System.Drawing.Size(94, 17);
            this.ultraCheckEditor33.TabIndex = 4;
            this.ultraCheckEditor33.Text = "Limit2 To Next";
            // 
            // ultraCheckEditor34
            // 
            this.ultraCheckEditor34.AutoSize = true;
            this.ultraCheckEditor34.Location = new System.Drawing.Point(11, 54);
            this.ultraCheckEditor34.Name = "ultraCheckEditor34";
            this.ultraCheckEditor34.Size = new System.Drawing.Size(92, 17);
            this.ultraCheckEditor34.TabIndex = 3;
            this.ultraCheckEditor34.Text = "Limit2 Interval";
            // 
            // ultraCheckEditor35
            // 
            this.ultraCheckEditor35.AutoSize = true;
            this.ultraCheckEditor35.Location = new System.Drawing.Point(138, 28);
            this.ultraCheckEditor35.Name = "ultraCheckEditor35";
            this.ultraCheckEditor35.Size = new System.Drawing.Size(94, 17);
            this.ultraCheckEditor35.TabIndex = 1;
            this.ultraCheckEditor35.Text = "Limit1 To Next";
            // 
            // ultraCheckEditor36
            // 
            this.ultraCheckEditor36.AutoSize = true;
            this.ultraCheckEditor36.Location = new System.Drawing.Point(11, 28);
            this.ultraCheckEditor36.Name = "ultraCheckEditor36";
            this.ultraCheckEditor36.Size = new System.Drawing.Size(92, 17);
            this.ultraCheckEditor36.TabIndex = 0;
            this.ultraCheckEditor36.Text = "Limit1 Interval";
            // 
            // ugpCheck11
            // 
            this.ugpCheck11.Controls.Add(this.ultraCheckEditor37);
            this.ugpCheck11.Controls.Add(this.ultraCheckEditor38);
            this.ugpCheck11.Controls.Add(this.ultraCheckEditor39);
            this.ugpCheck11.Controls.Add(this.ultraCheckEditor40);
            this.ugpCheck11.Controls.Add(this.ultraCheckEditor41);
            this.ugpCheck11.Controls.Add(this.ultraCheckEditor42);
            this.ugpCheck11.Controls.Add(this.ultraCheckEditor43);
            this.ugpCheck11.Controls.Add(this.ultraCheckEditor44);
            this.ugpCheck11.Controls.Add(this.ultraCheckEditor45);
            this.ugpCheck11.Controls.Add(this.ultraCheckEditor46);
            this.ugpCheck11.Controls.Add(this.ultraCheckEditor47);
            this.ugpCheck11.Controls.Add(this.ultraCheckEditor48);
            appearance2.FontData.BoldAsString = "True";
            this.ugpCheck11.HeaderAppearance = appearance2;
            this.ugpCheck11.Location = new System.Drawing.Point(11, 663);
            this.ugpCheck11.Name = "ugpCheck11";
            this.ugpCheck11.Size = new System.Drawing.Size(402, 126);
            this.ugpCheck11.TabIndex = 13;
            this.ugpCheck11.Text = "Checks";
            // 
            // ultraCheckEditor37
            // 
            this.ultraCheckEditor37.AutoSize = true;
            this.ultraCheckEditor37.Location = new System.Drawing.Point(267, 103);
            this.ultraCheckEditor37.Name = "ultraCheckEditor37";
            this.ultraCheckEditor37.Size = new System.Drawing.Size(73, 17);
            this.ultraCheckEditor37.TabIndex = 11;
            this.ultraCheckEditor37.Text = "Last Done";
            // 
            // ultraCheckEditor38
            // 
            this.ultraCheckEditor38.AutoSize = true;
            this.ultraCheckEditor38.Location = new System.Drawing.Point(138, 103);
            this.ultraCheckEditor38.Name = "ultraCheckEditor38";
            this.ultraCheckEditor38.Size = new System.Drawing.Size(68, 17);
            this.ultraCheckEditor38.TabIndex = 10;
            this.ultraCheckEditor38.Text = "Next Due";
            // 
            // ultraCheckEditor39
            // 
            this.ultraCheckEditor39.AutoSize = true;
            this.ultraCheckEditor39.Location = new System.Drawing.Point(11, 103);
            this.ultraCheckEditor39.Name = "ultraCheckEditor39";
            this.ultraCheckEditor39.Size = new System.Drawing.Size(58, 17);
            this.ultraCheckEditor39.TabIndex = 9;
            this.ultraCheckEditor39.Text = "Interval";
            // 
            // ultraCheckEditor40
            // 
            this.ultraCheckEditor40.AutoSize = true;
            this.ultraCheckEditor40.Location = new System.Drawing.Point(267, 80);
            this.ultraCheckEditor40.Name = "ultraCheckEditor40";
            this.ultraCheckEditor40.Size = new System.Drawing.Size(102, 17);
            this.ultraCheckEditor40.TabIndex = 8;
            this.ultraCheckEditor40.Text = "Time Since Last";
            // 
            // ultraCheckEditor41
            // 
            this.ultraCheckEditor41.AutoSize = true;
            this.ultraCheckEditor41.Location = new System.Drawing.Point(138, 80);
            this.ultraCheckEditor41.Name = "ultraCheckEditor41";
            this.ultraCheckEditor41.Size = new System.Drawing.Size(89, 17);
            this.ultraCheckEditor41.TabIndex = 7;
            this.ultraCheckEditor41.Text = "Time To Next";
            // 
            // ultraCheckEditor42
            // 
            this.ultraCheckEditor42.AutoSize = true;
            this.ultraCheckEditor42.Location = new System.Drawing.Point(11, 80);
            this.ultraCheckEditor42.Name = "ultraCheckEditor42";
            this.ultraCheckEditor42.Size = new System.Drawing.Size(87, 17);
            this.ultraCheckEditor42.TabIndex = 6;
            this.ultraCheckEditor42.Text = "Time Interval";
            // 
            // ultraCheckEditor43
            // 
            this.ultraCheckEditor43.AutoSize = true;
            this.ultraCheckEditor43.Location = new System.Drawing.Point(267, 54);
            this.ultraCheckEditor43.Name = "ultraCheckEditor43";
            this.ultraCheckEditor43.Size = new System.Drawing.Size(107, 17);
            this.ultraCheckEditor43.TabIndex = 5;
            this.ultraCheckEditor43.Text = "Limit2 Since Last";
            // 
            // ultraCheckEditor44
            // 
            this.ultraCheckEditor44.AutoSize = true;
            this.ultraCheckEditor44.Location = new System.Drawing.Point(267, 28);
            this.ultraCheckEditor44.Name = "ultraCheckEditor44";
            this.ultraCheckEditor44.Size = new System.Drawing.Size(107, 17);
            this.ultraCheckEditor44.TabIndex = 2;
            this.ultraCheckEditor44.Text = "Limit1 Since Last";
            // 
            // ultraCheckEditor45
            // 
            this.ultraCheckEditor45.AutoSize = true;
            this.ultraCheckEditor45.Location = new System.Drawing.Point(138, 54);
            this.ultraCheckEditor45.Name = "ultraCheckEditor45";
            this.ultraCheckEditor45.Size = new System.Drawing.Size(94, 17);
            this.ultraCheckEditor45.TabIndex = 4;
            this.ultraCheckEditor45.Text = "Limit2 To Next";
            // 
            // ultraCheckEditor46
            // 
            this.ultraCheckEditor46.AutoSize = true;
            this.ultraCheckEditor46.Location = new System.Drawing.Point(11, 54);
            this.ultraCheckEditor46.Name = "ultraCheckEditor46";
            this.ultraCheckEditor46.Size = new System.Drawing.Size(92, 17);
            this.ultraCheckEditor46.TabIndex = 3;
            this.ultraCheckEditor46.Text = "Limit2 Interval";
            // 
            // ultraCheckEditor47
            // 
            this.ultraCheckEditor47.AutoSize = true;
            this.ultraCheckEditor47.Location = new System.Drawing.Point(138, 28);
            this.ultraCheckEditor47.Name = "ultraCheckEditor47";
            this.ultraCheckEditor47.Size = new System.Drawing.Size(94, 17);
            this.ultraCheckEditor47.TabIndex = 1;
            this.ultraCheckEditor47.Text = "Limit1 To Next";
            // 
            // ultraCheckEditor48
            // 
            this.ultraCheckEditor48.AutoSize = true;
            this.ultraCheckEditor48.Location = new System.Drawing.Point(11, 28);
            this.ultraCheckEditor48.Name = "ultraCheckEditor48";
            this.ultraCheckEditor48.Size = new System.Drawing.Size(92, 17);
            this.ultraCheckEditor48.TabIndex = 0;
            this.ultraCheckEditor48.Text = "Limit1 Interval";
            // 
            // ugpCheck10
            // 
            this.ugpCheck10.Controls.Add(this.ultraCheckEditor13);
            this.ugpCheck10.Controls.Add(this.ultraCheckEditor14);
            this.ugpCheck10.Controls.Add(this.ultraCheckEditor15);
            this.ugpCheck10.Controls.Add(this.ultraCheckEditor16);
            this.ugpCheck10.Controls.Add(this.ultraCheckEditor17);
            this.ugpCheck10.Controls.Add(this.ultraCheckEditor18);
            this.ugpCheck10.Controls.Add(this.ultraCheckEditor19);
            this.ugpCheck10.Controls.Add(this.ultraCheckEditor20);
            this.ugpCheck10.Controls.Add(this.ultraCheckEditor21);
            this.ugpCheck10.Controls.Add(this.ultraCheckEditor22);
            this.ugpCheck10.Controls.Add(this.ultraCheckEditor23);
            this.ugpCheck10.Controls.Add(this.ultraCheckEditor24);
            appearance3.FontData.BoldAsString = "True";
            this.ugpCheck10.HeaderAppearance = appearance3;
            this.ugpCheck10.Location = new System.Drawing.Point(419, 527);
            this.ugpCheck10.Name = "ugpCheck10";
            this.ugpCheck10.Size = new System.Drawing.Size(402, 126);
            this.ugpCheck10.TabIndex = 12;
            this.ugpCheck10.Text = "Checks";
            // 
            // ultraCheckEditor13
            // 
            this.ultraCheckEditor13.AutoSize = true;
            this.ultraCheckEditor13.Location = new System.Drawing.Point(267, 103);
            this.ultraCheckEditor13.Name = "ultraCheckEditor13";
            this.ultraCheckEditor13.Size = new System.Drawing.Size(73, 17);
            this.ultraCheckEditor13.TabIndex = 11;
            this.ultraCheckEditor13.Text = "Last Done";
            // 
            // ultraCheckEditor14
            // 
            this.ultraCheckEditor14.AutoSize = true;
            this.ultraCheckEditor14.Location = new System.Drawing.Point(138, 103);
            this.ultraCheckEditor14.Name = "ultraCheckEditor14";
            this.ultraCheckEditor14.Size = new System.Drawing.Size(68, 17);
            this.ultraCheckEditor14.TabIndex = 10;
            this.ultraCheckEditor14.Text = "Next Due";
            // 
            // ultraCheckEditor15
            // 
            this.ultraCheckEditor15.AutoSize = true;
            this.ultraCheckEditor15.Location = new System.Drawing.Point(11, 103);
            this.ultraCheckEditor15.Name = "ultraCheckEditor15";
            this.ultraCheckEditor15.Size = new System.Drawing.Size(58, 17);
            this.ultraCheckEditor15.TabIndex = 9;
            this.ultraCheckEditor15.Text = "Interval";
            // 
            // ultraCheckEditor16
            // 
            this.ultraCheckEditor16.AutoSize = true;
            this.ultraCheckEditor16.Location = new System.Drawing.Point(267, 80);
            this.ultraCheckEditor16.Name = "ultraCheckEditor16";
            this.ultraCheckEditor16.Size = new System.Drawing.Size(102, 17);
            this.ultraCheckEditor16.TabIndex = 8;
            this.ultraCheckEditor16.Text = "Time Since Last";
            // 
            // ultraCheckEditor17
            // 
            this.ultraCheckEditor17.AutoSize = true;
            this.ultraCheckEditor17.Location = new System.Drawing.Point(138, 80);
            this.ultraCheckEditor17.Name = "ultraCheckEditor17";
            this.ultraCheckEditor17.Size = new System.Drawing.Size(89, 17);
            this.ultraCheckEditor17.TabIndex = 7;
            this.ultraCheckEditor17.Text = "Time To Next";
            // 
            // ultraCheckEditor18
            // 
            this.ultraCheckEditor18.AutoSize = true;
            this.ultraCheckEditor18.Location = new System.Drawing.Point(11, 80);
            this.ultraCheckEditor18.Name = "ultraCheckEditor18";
            this.ultraCheckEditor18.Size = new System.Drawing.Size(87, 17);
            this.ultraCheckEditor18.TabIndex = 6;
            this.ultraCheckEditor18.Text = "Time Interval";
            // 
            // ultraCheckEditor19
            // 
            this.ultraCheckEditor19.AutoSize = true;
            this.ultraCheckEditor19.Location = new System.Drawing.Point(267, 54);
            this.ultraCheckEditor19.Name = "ultraCheckEditor19";
            this.ultraCheckEditor19.Size = new System.Drawing.Size(107, 17);
            this.ultraCheckEditor19.TabIndex = 5;
            this.ultraCheckEditor19.Text = "Limit2 Since Last";
            // 
            // ultraCheckEditor20
            // 
            this.ultraCheckEditor20.AutoSize = true;
            this.ultraCheckEditor20.Location = new System.Drawing.Point(267, 28);
            this.ultraCheckEditor20.Name = "ultraCheckEditor20";
            this.ultraCheckEditor20.Size = new System.Drawing.Size(107, 17);
            this.ultraCheckEditor20.TabIndex = 2;
            this.ultraCheckEditor20.Text = "Limit1 Since Last";
            // 
            // ultraCheckEditor21
            // 
            this.ultraCheckEditor21.AutoSize = true;
            this.ultraCheckEditor21.Location = new System.Drawing.Point(138, 54);
            this.ultraCheckEditor21.Name = "ultraCheckEditor21";
            this.ultraCheckEditor21.Size = new System.Drawing.Size(94, 17);
            this.ultraCheckEditor21.TabIndex = 4;
            this.ultraCheckEditor21.Text = "Limit2 To Next";
            // 
            // ultraCheckEditor22
            // 
            this.ultraCheckEditor22.AutoSize = true;
            this.ultraCheckEditor22.Location = new System.Drawing.Point(11, 54);
            this.ultraCheckEditor22.Name = "ultraCheckEditor22";
            this.ultraCheckEditor22.Size = new System.Drawing.Size(92, 17);
            this.ultraCheckEditor22.TabIndex = 3;
            this.ultraCheckEditor22.Text = "Limit2 Interval";
            // 
            // ultraCheckEditor23
            // 
            this.ultraCheckEditor23.AutoSize = true;
            this.ultraCheckEditor23.Location = new System.Drawing.Point(138, 28);
            this.ultraCheckEditor23.Name = "ultraCheckEditor23";
            this.ultraCheckEditor23.Size = new System.Drawing.Size(94, 17);
            this.ultraCheckEditor23.TabIndex = 1;
            this.ultraCheckEditor23.Text = "Limit1 To Next";
            // 
            // ultraCheckEditor24
            // 
            this.ultraCheckEditor24.AutoSize = true;
            this.ultraCheckEditor24.Location = new System.Drawing.Point(11, 28);
            this.ultraCheckEditor24.Name = "ultraCheckEditor24";
            this.ultraCheckEditor24.Size = new System.Drawing.Size(92, 17);
            this.ultraCheckEditor24.TabIndex = 0;
            this.ultraCheckEditor24.Text = "Limit1 Interval";
            // 
            // ugpCheck9
            // 
            this.ugpCheck9.Controls.Add(this.ultraCheckEditor1);
            this.ugpCheck9.Controls.Add(this.ultraCheckEditor2);
            this.ugpCheck9.Controls.Add(this.ultraCheckEditor3);
            this.ugpCheck9.Controls.Add(this.ultraCheckEditor4);
            this.ugpCheck9.Controls.Add(this.ultraCheckEditor5);
            this.ugpCheck9.Controls.Add(this.ultraCheckEditor6);
            this.ugpCheck9.Controls.Add(this.ultraCheckEditor7);
            this.ugpCheck9.Controls.Add(this.ultraCheckEditor8);
            this.ugpCheck9.Controls.Add(this.ultraCheckEditor9);
            this.ugpCheck9.Controls.Add(this.ultraCheckEditor10);
            this.ugpCheck9.Controls.Add(this.ultraCheckEditor11);
            this.ugpCheck9.Controls.Add(this.ultraCheckEditor12);
            appearance4.FontData.BoldAsString = "True";
            this.ugpCheck9.HeaderAppearance = appearance4;
            this.ugpCheck9.Location = new System.Drawing.Point(11, 527);
            this.ugpCheck9.Name = "ugpCheck9";
            this.ugpCheck9.Size = new System.Drawing.Size(402, 126);
            this.ugpCheck9.TabIndex = 7;
            this.ugpCheck9.Text = "Checks";
            // 
            // ultraCheckEditor1
            // 
            this.ultraCheckEditor1.AutoSize = true;
            this.ultraCheckEditor1.Location = new System.Drawing.Point(267, 103);
            this.ultraCheckEditor1.Name = "ultraCheckEditor1";
            this.ultraCheckEditor1.Size = new System.Drawing.Size(73, 17);
            this.ultraCheckEditor1.TabIndex = 11;
            this.ultraCheckEditor1.Text = "Last Done";
            // 
            // ultraCheckEditor2
            // 
            this.ultraCheckEditor2.AutoSize = true;
            this.ultraCheckEditor2.Location = new System.Drawing.Point(138, 103);
            this.ultraCheckEditor2.Name = "ultraCheckEditor2";
            this.ultraCheckEditor2.Size = new System.Drawing.Size(68, 17);
            this.ultraCheckEditor2.TabIndex = 10;
            this.ultraCheckEditor2.Text = "Next Due";
            // 
            // ultraCheckEditor3
            // 
            this.ultraCheckEditor3.AutoSize = true;
            this.ultraCheckEditor3.Location = new System.Drawing.Point(11, 103);
            this.ultraCheckEditor3.Name = "ultraCheckEditor3";
            this.ultraCheckEditor3.Size = new System.Drawing.Size(58, 17);
            this.ultraCheckEditor3.TabIndex = 9;
            this.ultraCheckEditor3.Text = "Interval";
            // 
            // ultraCheckEditor4
            // 
            this.ultraCheckEditor4.AutoSize = true;
            this.ultraCheckEditor4.Location = new System.Drawing.Point(267, 80);
            this.ultraCheckEditor4.Name = "ultraCheckEditor4";
            this.ultraCheckEditor4.Size = new System.Drawing.Size(102, 17);
            this.ultraCheckEditor4.TabIndex = 8;
            this.ultraCheckEditor4.Text = "Time Since Last";
            // 
            // ultraCheckEditor5
            // 
            this.ultraCheckEditor5.AutoSize = true;
            this.ultraCheckEditor5.Location = new System.Drawing.Point(138, 80);
            this.ultraCheckEditor5.Name = "ultraCheckEditor5";
            this.ultraCheckEditor5.Size = new System.Drawing.Size(89, 17);
            this.ultraCheckEditor5.TabIndex = 7;
            this.ultraCheckEditor5.Text = "Time To Next";
            // 
            // ultraCheckEditor6
            // 
            this.ultraCheckEditor6.AutoSize = true;
            this.ultraCheckEditor6.Location = new System.Drawing.Point(11, 80);
            this.ultraCheckEditor6.Name = "ultraCheckEditor6";
            this.ultraCheckEditor6.Size = new System.Drawing.Size(87, 17);
            this.ultraCheckEditor6.TabIndex = 6;
            this.ultraCheckEditor6.Text = "Time Interval";
            // 
            // ultraCheckEditor7
            // 
            this.ultraCheckEditor7.AutoSize = true;
            this.ultraCheckEditor7.Location = new System.Drawing.Point(267, 54);
            this.ultraCheckEditor7.Name = "ultraCheckEditor7";
            this.ultraCheckEditor7.Size = new System.Drawing.Size(107, 17);
            this.ultraCheckEditor7.TabIndex = 5;
            this.ultraCheckEditor7.Text = "Limit2 Since Last";
            // 
            // ultraCheckEditor8
            // 
            this.ultraCheckEditor8.AutoSize = true;
            this.ultraCheckEditor8.Location = new System.Drawing.Point(267, 28);
            this.ultraCheckEditor8.Name = "ultraCheckEditor8";
            this.ultraCheckEditor8.Size = new System.Drawing.Size(107, 17);
            this.ultraCheckEditor8.TabIndex = 2;
            this.ultraCheckEditor8.Text = "Limit1 Since Last";
            // 
            // ultraCheckEditor9
            // 
            this.ultraCheckEditor9.AutoSize = true;
            this.ultraCheckEditor9.Location = new System.Drawing.Point(138, 54);
            this.ultraCheckEditor9.Name = "ultraCheckEditor9";
            this.ultraCheckEditor9.Size = new System.Drawing.Size(94, 17);
            this.ultraCheckEditor9.TabIndex = 4;
            this.ultraCheckEditor9.Text = "Limit2 To Next";
            // 
            // ultraCheckEditor10
            // 
            this.ultraCheckEditor10.AutoSize = true;
            this.ultraCheckEditor10.Location = new System.Drawing.Point(11, 54);
            this.ultraCheckEditor10.Name = "ultraCheckEditor10";
            this.ultraCheckEditor10.Size = new System.Drawing.Size(92, 17);
            this.ultraCheckEditor10.TabIndex = 3;
            this.ultraCheckEditor10.Text = "Limit2 Interval";
            // 
            // ultraCheckEditor11
            // 
            this.ultraCheckEditor11.AutoSize = true;
            this.ultraCheckEditor11.Location = new System.Drawing.Point(138, 28);
            this.ultraCheckEditor11.Name = "ultraCheckEditor11";
            this.ultraCheckEditor11.Size = new System.Drawing.Size(94, 17);
            this.ultraCheckEditor11.TabIndex = 1;
            this.ultraCheckEditor11.Text = "Limit1 To Next";
            // 
            // ultraCheckEditor12
            // 
            this.ultraCheckEditor12.AutoSize = true;
            this.ultraCheckEditor12.Location = new System.Drawing.Point(11, 28);
            this.ultraCheckEditor12.Name = "ultraCheckEditor12";
            this.ultraCheckEditor12.Size = new System.Drawing.Size(92, 17);
            this.ultraCheckEditor12.TabIndex = 0;
            this.ultraCheckEditor12.Text = "Limit1 Interval";
            // 
            // ugpCheck8
            // 
            this.ugpCheck8.Controls.Add(this.cbCheck8LastDone);
            this.ugpCheck8.Controls.Add(this.cbCheck8NextDue);
            this.ugpCheck8.Controls.Add(this.cbCheck8Interval);
            this.ugpCheck8.Controls.Add(this.cbCheck8TimeSinceLast);
            this.ugpCheck8.Controls.Add(this.cbCheck8TimeToNext);
            this.ugpCheck8.Controls.Add(this.cbCheck8TimeInterval);
            this.ugpCheck8.Controls.Add(this.cbCheck8TestSinceLast);
            this.ugpCheck8.Controls.Add(this.cbCheck8RaceSinceLast);
            this.ugpCheck8.Controls.Add(this.cbCheck8TestToNext);
            this.ugpCheck8.Controls.Add(this.cbCheck8TestInterval);
            this.ugpCheck8.Controls.Add(this.cbCheck8RaceToNext);
            this.ugpCheck8.Controls.Add(this.cbCheck8RaceInterval);
            appearance5.FontData.BoldAsString = "True";
            this.ugpCheck8.HeaderAppearance = appearance5;
            this.ugpCheck8.Location = new System.Drawing.Point(419, 396);
            this.ugpCheck8.Name = "ugpCheck8";
            this.ugpCheck8.Size = new System.Drawing.Size(402, 126);
            this.ugpCheck8.TabIndex = 0;
            this.ugpCheck8.Text = "Checks";
            // 
            // cbCheck8LastDone
            // 
            this.cbCheck8LastDone.AutoSize = true;
            this.cbCheck8LastDone.Location = new System.Drawing.Point(267, 103);
            this.cbCheck8LastDone.Name = "cbCheck8LastDone";
            this.cbCheck8LastDone.Size = new System.Drawing.Size(73, 17);
            this.cbCheck8LastDone.TabIndex = 11;
            this.cbCheck8LastDone.Text = "Last Done";
            // 
            // cbCheck8NextDue
            // 
            this.cbCheck8NextDue.AutoSize = true;
            this.cbCheck8NextDue.Location = new System.Drawing.Point(138, 103);
            this.cbCheck8NextDue.Name = "cbCheck8NextDue";
            this.cbCheck8NextDue.Size = new System.Drawing.Size(68, 17);
            this.cbCheck8NextDue.TabIndex = 10;
            this.cbCheck8NextDue.Text = "Next Due";
            // 
            // cbCheck8Interval
            // 
            this.cbCheck8Interval.AutoSize = true;
            this.cbCheck8Interval.Location = new System.Drawing.Point(11, 103);
            this.cbCheck8Interval.Name = "cbCheck8Interval";
            this.cbCheck8Interval.Size = new System.Drawing.Size(58, 17);
            this.cbCheck8Interval.TabIndex = 9;
            this.cbCheck8Interval.Text = "Interval";
            // 
            // cbCheck8TimeSinceLast
            // 
            this.cbCheck8TimeSinceLast.AutoSize = true;
            this.cbCheck8TimeSinceLast.Location = new System.Drawing.Point(267, 80);
            this.cbCheck8TimeSinceLast.Name = "cbCheck8TimeSinceLast";
            this.cbCheck8TimeSinceLast.Size = new System.Drawing.Size(102, 17);
            this.cbCheck8TimeSinceLast.TabIndex = 8;
            this.cbCheck8TimeSinceLast.Text = "Time Since Last";
            // 
            // cbCheck8TimeToNext
            // 
            this.cbCheck8TimeToNext.AutoSize = true;
            this.cbCheck8TimeToNext.Location = new System.Drawing.Point(138, 80);
            this.cbCheck8TimeToNext.Name = "cbCheck8TimeToNext";
            this.cbCheck8TimeToNext.Size = new System.Drawing.Size(89, 17);
            this.cbCheck8TimeToNext.TabIndex = 7;
            this.cbCheck8TimeToNext.Text = "Time To Next";
            // 
            // cbCheck8TimeInterval
            // 
            this.cbCheck8TimeInterval.AutoSize = true;
            this.cbCheck8TimeInterval.Location = new System.Drawing.Point(11, 80);
            this.cbCheck8TimeInterval.Name = "cbCheck8TimeInterval";
            this.cbCheck8TimeInterval.Size = new System.Drawing.Size(87, 17);
            this.cbCheck8TimeInterval.TabIndex = 6;
            this.cbCheck8TimeInterval.Text = "Time Interval";
            // 
            // cbCheck8TestSinceLast
            // 
            this.cbCheck8TestSinceLast.AutoSize = true;
            this.cbCheck8TestSinceLast.Location = new System.Drawing.Point(267, 54);
            this.cbCheck8TestSinceLast.Name = "cbCheck8TestSinceLast";
            this.cbCheck8TestSinceLast.Size = new System.Drawing.Size(107, 17);
            this.cbCheck8TestSinceLast.TabIndex = 5;
            this.cbCheck8TestSinceLast.Text = "Limit2 Since Last";
            // 
            // cbCheck8RaceSinceLast
            // 
            this.cbCheck8RaceSinceLast.AutoSize = true;
            this.cbCheck8RaceSinceLast.Location = new System.Drawing.Point(267, 28);
            this.cbCheck8RaceSinceLast.Name = "cbCheck8RaceSinceLast";
            this.cbCheck8RaceSinceLast.Size = new System.Drawing.Size(107, 17);
            this.cbCheck8RaceSinceLast.TabIndex = 2;
            this.cbCheck8RaceSinceLast.Text = "Limit1 Since Last";
            // 
            // cbCheck8TestToNext
            // 
            this.cbCheck8TestToNext.AutoSize = true;
            this.cbCheck8TestToNext.Location = new System.Drawing.Point(138, 54);
            this.cbCheck8TestToNext.Name = "cbCheck8TestToNext";
            this.cbCheck8TestToNext.Size = new System.Drawing.Size(94, 17);
            this.cbCheck8TestToNext.TabIndex = 4;
            this.cbCheck8TestToNext.Text = "Limit2 To Next";
            // 
            // cbCheck8TestInterval
            // 
            this.cbCheck8TestInterval.AutoSize = true;
            this.cbCheck8TestInterval.Location = new System.Drawing.Point(11, 54);
            this.cbCheck8TestInterval.Name = "cbCheck8TestInterval";
            this.cbCheck8TestInterval.Size = new System.Drawing.Size(92, 17);
            this.cbCheck8TestInterval.TabIndex = 3;
            this.cbCheck8TestInterval.Text = "Limit2 Interval";
            // 
            // cbCheck8RaceToNext
            // 
            this.cbCheck8RaceToNext.AutoSize = true;
            this.cbCheck8RaceToNext.Location = new System.Drawing.Point(138, 28);
            this.cbCheck8RaceToNext.Name = "cbCheck8RaceToNext";
            this.cbCheck8RaceToNext.Size = new System.Drawing.Size(94, 17);
            this.cbCheck8RaceToNext.TabIndex = 1;
            this.cbCheck8RaceToNext.Text = "Limit1 To Next";
            // 
            // cbCheck8RaceInterval
            // 
            this.cbCheck8RaceInterval.AutoSize = true;
            this.cbCheck8RaceInterval.Location = new System.Drawing.Point(11, 28);
            this.cbCheck8RaceInterval.Name = "cbCheck8RaceInterval";
            this.cbCheck8RaceInterval.Size = new System.Drawing.Size(92, 17);
            this.cbCheck8RaceInterval.TabIndex = 0;
            this.cbCheck8RaceInterval.Text = "Limit1 Interval";
            // 
            // ugpCheck6
            // 
            this.ugpCheck6.Controls.Add(this.cbCheck7LastDone);
            this.ugpCheck6.Controls.Add(this.cbCheck7NextDue);
            this.ugpCheck6.Controls.Add(this.cbCheck7Interval);
            this.ugpCheck6.Controls.Add(this.cbCheck7TimeSinceLast);
            this.ugpCheck6.Controls.Add(this.cbCheck7TimeToNext);
            this.ugpCheck6.Controls.Add(this.cbCheck7TimeInterval);
            this.ugpCheck6.Controls.Add(this.cbCheck7TestSinceLast);
            this.ugpCheck6.Controls.Add(this.cbCheck7RaceSinceLast);
            this.ugpCheck6.Controls.Add(this.cbCheck7TestToNext);
            this.ugpCheck6.Controls.Add(this.cbCheck7TestInterval);
            this.ugpCheck6.Controls.Add(this.cbCheck7RaceToNext);
            this.ugpCheck6.Controls.Add(this.cbCheck7RaceInterval);
            appearance6.FontData.BoldAsString = "True";
            this.ugpCheck6.HeaderAppearance = appearance6;
            this.ugpCheck6.Location = new System.Drawing.Point(419, 264);
            this.ugpCheck6.Name = "ugpCheck6";
            this.ugpCheck6.Size = new System.Drawing.Size(402, 126);
            this.ugpCheck6.TabIndex = 6;
            this.ugpCheck6.Text = "Checks";
            // 
            // cbCheck7LastDone
            // 
            this.cbCheck7LastDone.AutoSize = true;
            this.cbCheck7LastDone.Location = new System.Drawing.Point(267, 103);
            this.cbCheck7LastDone.Name = "cbCheck7LastDone";
            this.cbCheck7LastDone.Size = new System.Drawing.Size(73, 17);
            this.cbCheck7LastDone.TabIndex = 11;
            this.cbCheck7LastDone.Text = "Last Done";
            // 
            // cbCheck7NextDue
            // 
            this.cbCheck7NextDue.AutoSize = true;
            this.cbCheck7NextDue.Location = new System.Drawing.Point(138, 103);
            this.cbCheck7NextDue.Name = "cbCheck7NextDue";
            this.cbCheck7NextDue.Size = new System.Drawing.Size(68, 17);
            this.cbCheck7NextDue.TabIndex = 10;
            this.cbCheck7NextDue.Text = "Next Due";
            // 
            // cbCheck7Interval
            // 
            this.cbCheck7Interval.AutoSize = true;
            this.cbCheck7Interval.Location = new System.Drawing.Point(11, 103);
            this.cbCheck7Interval.Name = "cbCheck7Interval";
            this.cbCheck7Interval.Size = new System.Drawing.Size(58, 17);
            this.cbCheck7Interval.TabIndex = 9;
            this.cbCheck7Interval.Text = "Interval";
            // 
            // cbCheck7TimeSinceLast
            // 
            this.cbCheck7TimeSinceLast.AutoSize = true;
            this.cbCheck7TimeSinceLast.Location = new System.Drawing.Point(267, 80);
            this.cbCheck7TimeSinceLast.Name = "cbCheck7TimeSinceLast";
            this.cbCheck7TimeSinceLast.Size = new System.Drawing.Size(102, 17);
            this.cbCheck7TimeSinceLast.TabIndex = 8;
            this.cbCheck7TimeSinceLast.Text = "Time Since Last";
            // 
            // cbCheck7TimeToNext
            // 
            this.cbCheck7TimeToNext.AutoSize = true;
            this.cbCheck7TimeToNext.Location = new System.Drawing.Point(138, 80);
            this.cbCheck7TimeToNext.Name = "cbCheck7TimeToNext";
            this.cbCheck7TimeToNext.Size = new System.Drawing.Size(89, 17);
            this.cbCheck7TimeToNext.TabIndex = 7;
            this.cbCheck7TimeToNext.Text = "Time To Next";
            // 
            // cbCheck7TimeInterval
            // 
            this.cbCheck7TimeInterval.AutoSize = true;
            this.cbCheck7TimeInterval.Location = new System.Drawing.Point(11, 80);
            this.cbCheck7TimeInterval.Name = "cbCheck7TimeInterval";
            this.cbCheck7TimeInterval.Size = new System.Drawing.Size(87, 17);
            this.cbCheck7TimeInterval.TabIndex = 6;
            this.cbCheck7TimeInterval.Text = "Time Interval";
            // 
            // cbCheck7TestSinceLast
            // 
            this.cbCheck7TestSinceLast.AutoSize = true;
            this.cbCheck7TestSinceLast.Location = new System.Drawing.Point(267, 54);
            this.cbCheck7TestSinceLast.Name = "cbCheck7TestSinceLast";
            this.cbCheck7TestSinceLast.Size = new System.Drawing.Size(107, 17);
            this.cbCheck7TestSinceLast.TabIndex = 5;
            this.cbCheck7TestSinceLast.Text = "Limit2 Since Last";
            // 
            // cbCheck7RaceSinceLast
            // 
            this.cbCheck7RaceSinceLast.AutoSize = true;
            this.cbCheck7RaceSinceLast.Location = new System.Drawing.Point(267, 28);
            this.cbCheck7RaceSinceLast.Name = "cbCheck7RaceSinceLast";
            this.cbCheck7RaceSinceLast.Size = new System.Drawing.Size(107, 17);
            this.cbCheck7RaceSinceLast.TabIndex = 2;
            this.cbCheck7RaceSinceLast.Text = "Limit1 Since Last";
            // 
            // cbCheck7TestToNext
            // 
            this.cbCheck7TestToNext.AutoSize = true;
            this.cbCheck7TestToNext.Location = new System.Drawing.Point(138, 54);
            this.cbCheck7TestToNext.Name = "cbCheck7TestToNext";
            this.cbCheck7TestToNext.Size = new System.Drawing.Size(94, 17);
            this.cbCheck7TestToNext.TabIndex = 4;
            this.cbCheck7TestToNext.Text = "Limit2 To Next";
            // 
            // cbCheck7TestInterval
            // 
            this.cbCheck7TestInterval.AutoSize = true;
            this.cbCheck7TestInterval.Location = new System.Drawing.Point(11, 54);
            this.cbCheck7TestInterval.Name = "cbCheck7TestInterval";
            this.cbCheck7TestInterval.Size = new System.Drawing.Size(92, 17);
            this.cbCheck7TestInterval.TabIndex = 3;
            this.cbCheck7TestInterval.Text = "Limit2 Interval";
            // 
            // cbCheck7RaceToNext
            // 
            this.cbCheck7RaceToNext.AutoSize = true;
            this.cbCheck7RaceToNext.Location = new System.Drawing.Point(138, 28);
            this.cbCheck7RaceToNext.Name = "cbCheck7RaceToNext";
            this.cbCheck7RaceToNext.Size = new System.Drawing.Size(94, 17);
            this.cbCheck7RaceToNext.TabIndex = 1;
            this.cbCheck7RaceToNext.Text = "Limit1 To Next";
            // 
            // cbCheck7RaceInterval
            // 
            this.cbCheck7RaceInterval.AutoSize = true;
            this.cbCheck7RaceInterval.Location = new System.Drawing.Point(11, 28);
            this.cbCheck7RaceInterval.Name = "cbCheck7RaceInterval";
            this.cbCheck7RaceInterval.Size = new System.Drawing.Size(92, 17);
            this.cbCheck7RaceInterval.TabIndex = 0;
            this.cbCheck7RaceInterval.Text = "Limit1 Interval";
            // 
            // ugpCheck4
            // 
            this.ugpCheck4.Controls.Add(this.cbCheck6LastDone);
            this.ugpCheck4.Controls.Add(this.cbCheck6NextDue);
            this.ugpCheck4.Controls.Add(this.cbCheck6Interval);
            this.ugpCheck4.Controls.Add(this.cbCheck6TimeSinceLast);
            this.ugpCheck4.Controls.Add(this.cbCheck6TimeToNext);
            this.ugpCheck4.Controls.Add(this.cbCheck6TimeInterval);
            this.ugpCheck4.Controls.Add(this.cbCheck6TestSinceLast);
            this.ugpCheck4.Controls.Add(this.cbCheck6RaceSinceLast);
            this.ugpCheck4.Controls.Add(this.cbCheck6TestToNext);
            this.ugpCheck4.Controls.Add(this.cbCheck6TestInterval);
            this.ugpCheck4.Controls.Add(this.cbCheck6RaceToNext);
            this.ugpCheck4.Controls.Add(this.cbCheck6RaceInterval);
            appearance7.FontData.BoldAsString = "True";
            this.ugpCheck4.HeaderAppearance = appearance7;
            this.ugpCheck4.Location = new System.Drawing.Point(419, 136);
            this.ugpCheck4.Name = "ugpCheck4";
            this.ugpCheck4.Size = new System.Drawing.Size(402, 126);
            this.ugpCheck4.TabIndex = 5;
            this.ugpCheck4.Text = "Checks";
            // 
            // cbCheck6LastDone
            // 
            this.cbCheck6LastDone.AutoSize = true;
            this.cbCheck6LastDone.Location = new System.Drawing.Point(267, 103);
            this.cbCheck6LastDone.Name = "cbCheck6LastDone";
            this.cbCheck6LastDone.Size = new System.Drawing.Size(73, 17);
            this.cbCheck6LastDone.TabIndex = 11;
            this.cbCheck6LastDone.Text = "Last Done";
            // 
            // cbCheck6NextDue
            // 
            this.cbCheck6NextDue.AutoSize = true;
            this.cbCheck6NextDue.Location = new System.Drawing.Point(138, 103);
            this.cbCheck6NextDue.Name = "cbCheck6NextDue";
            this.cbCheck6NextDue.Size = new System.Drawing.Size(68, 17);
            this.cbCheck6NextDue.TabIndex = 10;
            this.cbCheck6NextDue.Text = "Next Due";
            // 
            // cbCheck6Interval
            // 
            this.cbCheck6Interval.AutoSize = true;
            this.cbCheck6Interval.Location = new System.Drawing.Point(11, 103);
            this.cbCheck6Interval.Name = "cbCheck6Interval";
            this.cbCheck6Interval.Size = new System.Drawing.Size(58, 17);
            this.cbCheck6Interval.TabIndex = 9;
            this.cbCheck6Interval.Text = "Interval";
            // 
            // cbCheck6TimeSinceLast
            // 
            this.cbCheck6TimeSinceLast.AutoSize = true;
            this.cbCheck6TimeSinceLast.Location = new System.Drawing.Point(267, 80);
            this.cbCheck6TimeSinceLast.Name = "cbCheck6TimeSinceLast";
            this.cbCheck6TimeSinceLast.Size = new System.Drawing.Size(102, 17);
            this.cbCheck6TimeSinceLast.TabIndex = 8;
            this.cbCheck6TimeSinceLast.Text = "Time Since Last";
            // 
            // cbCheck6TimeToNext
            // 
            this.cbCheck6TimeToNext.AutoSize = true;
            this.cbCheck6TimeToNext.Location = new System.Drawing.Point(138, 80);
            this.cbCheck6TimeToNext.Name = "cbCheck6TimeToNext";
            this.cbCheck6TimeToNext.Size = new System.Drawing.Size(89, 17);
            this.cbCheck6TimeToNext.TabIndex = 7;
            this.cbCheck6TimeToNext.Text = "Time To Next";
            // 
            // cbCheck6TimeInterval
            // 
            this.cbCheck6TimeInterval.AutoSize = true;
            this.cbCheck6TimeInterval.Location = new System.Drawing.Point(11, 80);
            this.cbCheck6TimeInterval.Name = "cbCheck6TimeInterval";
            this.cbCheck6TimeInterval.Size = new System.Drawing.Size(87, 17);
            this.cbCheck6TimeInterval.TabIndex = 6;
            this.cbCheck6TimeInterval.Text = "Time Interval";
            // 
            // cbCheck6TestSinceLast
            // 
            this.cbCheck6TestSinceLast.AutoSize = true;
            this.cbCheck6TestSinceLast.Location = new System.Drawing.Point(267, 54);
            this.cbCheck6TestSinceLast.Name = "cbCheck6TestSinceLast";
            this.cbCheck6TestSinceLast.Size = new System.Drawing.Size(107, 17);
            this.cbCheck6TestSinceLast.TabIndex = 5;
            this.cbCheck6TestSinceLast.Text = "Limit2 Since Last";
            // 
            // cbCheck6RaceSinceLast
            // 
            this.cbCheck6RaceSinceLast.AutoSize = true;
            this.cbCheck6RaceSinceLast.Location = new System.Drawing.Point(267, 28);
            this.cbCheck6RaceSinceLast.Name = "cbCheck6RaceSinceLast";
            this.cbCheck6RaceSinceLast.Size = new System.Drawing.Size(107, 17);
            this.cbCheck6RaceSinceLast.TabIndex = 2;
            this.cbCheck6RaceSinceLast.Text = "Limit1 Since Last";
            // 
            // cbCheck6TestToNext
            // 
            this.cbCheck6TestToNext.AutoSize = true;
            this.cbCheck6TestToNext.Location = new System.Drawing.Point(138, 54);
            this.cbCheck6TestToNext.Name = "cbCheck6TestToNext";
            this.cbCheck6TestToNext.Size = new System.Drawing.Size(94, 17);
            this.cbCheck6TestToNext.TabIndex = 4;
            this.cbCheck6TestToNext.Text = "Limit2 To Next";
            // 
            // cbCheck6TestInterval
            // 
            this.cbCheck6TestInterval.AutoSize = true;
            this.cbCheck6TestInterval.Location = new System.Drawing.Point(11, 54);
            this.cbCheck6TestInterval.Name = "cbCheck6TestInterval";
            this.cbCheck6TestInterval.Size = new System.Drawing.Size(92, 17);
            this.cbCheck6TestInterval.TabIndex = 3;
            this.cbCheck6TestInterval.Text = "Limit2 Interval";
            // 
            // cbCheck6RaceToNext
            // 
            this.cbCheck6RaceToNext.AutoSize = true;
            this.cbCheck6RaceToNext.Location = new System.Drawing.Point(138, 28);
            this.cbCheck6RaceToNext.Name = "cbCheck6RaceToNext";
            this.cbCheck6RaceToNext.Size = new System.Drawing.Size(94, 17);
            this.cbCheck6RaceToNext.TabIndex = 1;
            this.cbCheck6RaceToNext.Text = "Limit1 To Next";
            // 
            // cbCheck6RaceInterval
            // 
            this.cbCheck6RaceInterval.AutoSize = true;
            this.cbCheck6RaceInterval.Location = new System.Drawing.Point(11, 28);
            this.cbCheck6RaceInterval.Name = "cbCheck6RaceInterval";
            this.cbCheck6RaceInterval.Size = new System.Drawing.Size(92, 17);
            this.cbCheck6RaceInterval.TabIndex = 0;
            this.cbCheck6RaceInterval.Text = "Limit1 Interval";
            // 
            // ugpCheck2
            // 
            this.ugpCheck2.Controls.Add(this.cbCheck5LastDone);
            this.ugpCheck2.Controls.Add(this.cbCheck5NextDue);
            this.ugpCheck2.Controls.Add(this.cbCheck5Interval);
            this.ugpCheck2.Controls.Add(this.cbCheck5TimeSinceLast);
            this.ugpCheck2.Controls.Add(this.cbCheck5TimeToNext);
            this.ugpCheck2.Controls.Add(this.cbCheck5TimeInterval);
            this.ugpCheck2.Controls.Add(this.cbCheck5TestSinceLast);
            this.ugpCheck2.Controls.Add(this.cbCheck5RaceSinceLast);
            this.ugpCheck2.Controls.Add(this.cbCheck5TestToNext);
            this.ugpCheck2.Controls.Add(this.cbCheck5TestInterval);
            this.ugpCheck2.Controls.Add(this.cbCheck5RaceToNext);
            this.ugpCheck2.Controls.Add(this.cbCheck5RaceInterval);
            appearance8.FontData.BoldAsString = "True";
            this.ugpCheck2.HeaderAppearance = appearance8;
            this.ugpCheck2.Location = new System.Drawing.Point(419, 4);
            this.ugpCheck2.Name = "ugpCheck2";
            this.ugpCheck2.Size = new System.Drawing.Size(402, 126);
            this.ugpCheck2.TabIndex = 4;
            this.ugpCheck2.Text = "Checks";
            // 
            // cbCheck5LastDone
            // 
            this.cbCheck5LastDone.AutoSize = true;
            this.cbCheck5LastDone.Location = new System.Drawing.Point(267, 103);
            this.cbCheck5LastDone.Name = "cbCheck5LastDone";
            this.cbCheck5LastDone.Size = new System.Drawing.Size(73, 17);
            this.cbCheck5LastDone.TabIndex = 11;
            this.cbCheck5LastDone.Text = "Last Done";
            // 
            // cbCheck5NextDue
            // 
            this.cbCheck5NextDue.AutoSize = true;
            this.cbCheck5NextDue.Location = new System.Drawing.Point(138, 103);
            this.cbCheck5NextDue.Name = "cbCheck5NextDue";
            this.cbCheck5NextDue.Size = new System.Drawing.Size(68, 17);
            this.cbCheck5NextDue.TabIndex = 10;
            this.cbCheck5NextDue.Text = "Next Due";
            // 
            // cbCheck5Interval
            // 
            this.cbCheck5Interval.AutoSize = true;
            this.cbCheck5Interval.Location = new System.Drawing.Point(11, 103);
            this.cbCheck5Interval.Name = "cbCheck5Interval";
            this.cbCheck5Interval.Size = new System.Drawing.Size(58, 17);
            this.cbCheck5Interval.TabIndex = 9;
            this.cbCheck5Interval.Text = "Interval";
            // 
            // cbCheck5TimeSinceLast
            // 
            this.cbCheck5TimeSinceLast.AutoSize = true;
            this.cbCheck5TimeSinceLast.Location = new System.Drawing.Point(267, 80);
            this.cbCheck5TimeSinceLast.Name = "cbCheck5TimeSinceLast";
            this.cbCheck5TimeSinceLast.Size = new System.Drawing.Size(102, 17);
            this.cbCheck5TimeSinceLast.TabIndex = 8;
            this.cbCheck5TimeSinceLast.Text = "Time Since Last";
            // 
            // cbCheck5TimeToNext
            // 
            this.cbCheck5TimeToNext.AutoSize = true;
            this.cbCheck5TimeToNext.Location = new System.Drawing.Point(138, 80);
            this.cbCheck5TimeToNext.Name = "cbCheck5TimeToNext";
            this.cbCheck5TimeToNext.Size = new System.Drawing.Size(89, 17);
            this.cbCheck5TimeToNext.TabIndex = 7;
            this.cbCheck5TimeToNext.Text = "Time To Next";
            // 
            // cbCheck5TimeInterval
            // 
            this.cbCheck5TimeInterval.AutoSize = true;
            this.cbCheck5TimeInterval.Location = new System.Drawing.Point(11, 80);
            this.cbCheck5TimeInterval.Name = "cbCheck5TimeInterval";
            this.cbCheck5TimeInterval.Size = new System.Drawing.Size(87, 17);
            this.cbCheck5TimeInterval.TabIndex = 6;
            this.cbCheck5TimeInterval.Text = "Time Interval";
            // 
            // cbCheck5TestSinceLast
            // 
            this.cbCheck5TestSinceLast.AutoSize = true;
            this.cbCheck5TestSinceLast.Location = new System.Drawing.Point(267, 54);
            this.cbCheck5TestSinceLast.Name = "cbCheck5TestSinceLast";
            this.cbCheck5TestSinceLast.Size = new System.Drawing.Size(107, 17);
            this.cbCheck5TestSinceLast.TabIndex = 5;
            this.cbCheck5TestSinceLast.Text = "Limit2 Since Last";
            // 
            // cbCheck5RaceSinceLast
            // 
            this.cbCheck5RaceSinceLast.AutoSize = true;
            this.cbCheck5RaceSinceLast.Location = new System.Drawing.Point(267, 28);
            this.cbCheck5RaceSinceLast.Name = "cbCheck5RaceSinceLast";
            this.cbCheck5RaceSinceLast.Size = new System.Drawing.Size(107, 17);
            this.cbCheck5RaceSinceLast.TabIndex = 2;
            this.cbCheck5RaceSinceLast.Text = "Limit1 Since Last";
            // 
            // cbCheck5TestToNext
            // 
            this.cbCheck5TestToNext.AutoSize = true;
            this.cbCheck5TestToNext.Location = new System.Drawing.Point(138, 54);
            this.cbCheck5TestToNext.Name = "cbCheck5TestToNext";
            this.cbCheck5TestToNext.Size = new System.Drawing.Size(94, 17);
            this.cbCheck5TestToNext.TabIndex = 4;
            this.cbCheck5TestToNext.Text = "Limit2 To Next";
            // 
            // cbCheck5TestInterval
            // 
            this.cbCheck5TestInterval.AutoSize = true;
            this.cbCheck5TestInterval.Location = new System.Drawing.Point(11, 54);
            this.cbCheck5TestInterval.Name = "cbCheck5TestInterval";
            this.cbCheck5TestInterval.Size = new System.Drawing.Size(92, 17);
            this.cbCheck5TestInterval.TabIndex = 3;
            this.cbCheck5TestInterval.Text = "Limit2 Interval";
            // 
            // cbCheck5RaceToNext
            // 
            this.cbCheck5RaceToNext.AutoSize = true;
            this.cbCheck5RaceToNext.Location = new System.Drawing.Point(138, 28);
            this.cbCheck5RaceToNext.Name = "cbCheck5RaceToNext";
            this.cbCheck5RaceToNext.Size = new System.Drawing.Size(94, 17);
            this.cbCheck5RaceToNext.TabIndex = 1;
            this.cbCheck5RaceToNext.Text = "Limit1 To Next";
            // 
            // cbCheck5RaceInterval
            // 
            this.cbCheck5RaceInterval.AutoSize = true;
            this.cbCheck5RaceInterval.Location = new System.Drawing.Point(11, 28);
            this.cbCheck5RaceInterval.Name = "cbCheck5RaceInterval";
            this.cbCheck5RaceInterval.Size = new System.Drawing.Size(92, 17);
            this.cbCheck5RaceInterval.TabIndex = 0;
            this.cbCheck5RaceInterval.Text = "Limit1 Interval";
            // 
            // ugpCheck7
            // 
            this.ugpCheck7.Controls.Add(this.cbCheck4LastDone);
            this.ugpCheck7.Controls.Add(this.cbCheck4TimeSinceLast);
            this.ugpCheck7.Controls.Add(this.cbCheck4NextDue);
            this.ugpCheck7.Controls.Add(this.cbCheck4Interval);
            this.ugpCheck7.Controls.Add(this.cbCheck4TestSinceLast);
            this.ugpCheck7.Controls.Add(this.cbCheck4TimeToNext);
            this.ugpCheck7.Controls.Add(this.cbCheck4TimeInterval);
            this.ugpCheck7.Controls.Add(this.cbCheck4RaceSinceLast);
            this.ugpCheck7.Controls.Add(this.cbCheck4TestToNext);
            this.ugpCheck7.Controls.Add(this.cbCheck4TestInterval);
            this.ugpCheck7.Controls.Add(this.cbCheck4RaceToNext);
            this.ugpCheck7.Controls.Add(this.cbCheck4RaceInterval);
            appearance9.FontData.BoldAsString = "True";
            this.ugpCheck7.HeaderAppearance = appearance9;
            this.ugpCheck7.Location = new System.Drawing.Point(11, 396);
            this.ugpCheck7.Name = "ugpCheck7";
            this.ugpCheck7.Size = new System.Drawing.Size(402, 126);
            this.ugpCheck7.TabIndex = 3;
            this.ugpCheck7.Text = "Checks";
            // 
            // cbCheck4LastDone
            // 
            this.cbCheck4LastDone.AutoSize = true;
            this.cbCheck4LastDone.Location = new System.Drawing.Point(269, 103);
            this.cbCheck4LastDone.Name = "cbCheck4LastDone";
            this.cbCheck4LastDone.Size = new System.Drawing.Size(73, 17);
            this.cbCheck4LastDone.TabIndex = 11;
            this.cbCheck4LastDone.Text = "Last Done";
            // 
            // cbCheck4TimeSinceLast
            // 
            this.cbCheck4TimeSinceLast.AutoSize = true;
            this.cbCheck4TimeSinceLast.Location = new System.Drawing.Point(269, 80);
            this.cbCheck4TimeSinceLast.Name = "cbCheck4TimeSinceLast";
            this.cbCheck4TimeSinceLast.Size = new System.Drawing.Size(102, 17);
            this.cbCheck4TimeSinceLast.TabIndex = 8;
            this.cbCheck4TimeSinceLast.Text = "Time Since Last";
            // 
            // cbCheck4NextDue
            // 
            this.cbCheck4NextDue.AutoSize = true;
            this.cbCheck4NextDue.Location = new System.Drawing.Point(135, 103);
            this.cbCheck4NextDue.Name = "cbCheck4NextDue";
            this.cbCheck4NextDue.Size = new System.Drawing.Size(68, 17);
            this.cbCheck4NextDue.TabIndex = 10;
            this.cbCheck4NextDue.Text = "Next Due";
            // 
            // cbCheck4Interval
            // 
            this.cbCheck4Interval.AutoSize = true;
            this.cbCheck4Interval.Location = new System.Drawing.Point(11, 103);
            this.cbCheck4Interval.Name = "cbCheck4Interval";
            this.cbCheck4Interval.Size = new System.Drawing.Size(58, 17);
            this.cbCheck4Interval.TabIndex = 9;
            this.cbCheck4Interval.Text = "Interval";
            // 
            // cbCheck4TestSinceLast
            // 
            this.cbCheck4TestSinceLast.AutoSize = true;
            this.cbCheck4TestSinceLast.Location = new System.Drawing.Point(269, 54);
            this.cbCheck4TestSinceLast.Name = "cbCheck4TestSinceLast";
            this.cbCheck4TestSinceLast.Size = new System.Drawing.Size(107, 17);
            this.cbCheck4TestSinceLast.TabIndex = 5;
            this.cbCheck4TestSinceLast.Text = "Limit2 Since Last";
            // 
            // cbCheck4TimeToNext
            // 
            this.cbCheck4TimeToNext.AutoSize = true;
            this.cbCheck4TimeToNext.Location = new System.Drawing.Point(135, 80);
            this.cbCheck4TimeToNext.Name = "cbCheck4TimeToNext";
            this.cbCheck4TimeToNext.Size = new System.Drawing.Size(89, 17);
            this.cbCheck4TimeToNext.TabIndex = 7;
            this.cbCheck4TimeToNext.Text = "Time To Next";
            // 
            // cbCheck4TimeInterval
            // 
            this.cbCheck4TimeInterval.AutoSize = true;
            this.cbCheck4TimeInterval.Location = new System.Drawing.Point(11, 80);
            this.cbCheck4TimeInterval.Name = "cbCheck4TimeInterval";
            this.cbCheck4TimeInterval.Size = new System.Drawing.Size(87, 17);
            this.cbCheck4TimeInterval.TabIndex = 6;
            this.cbCheck4TimeInterval.Text = "Time Interval";
            // 
            // cbCheck4RaceSinceLast
            // 
            this.cbCheck4RaceSinceLast.AutoSize = true;
            this.cbCheck4RaceSinceLast.Location = new System.Drawing.Point(269, 28);
            this.cbCheck4RaceSinceLast.Name = "cbCheck4RaceSinceLast";
            this.cbCheck4RaceSinceLast.Size = new System.Drawing.Size(107, 17);
            this.cbCheck4RaceSinceLast.TabIndex = 2;
            this.cbCheck4RaceSinceLast.Text = "Limit1 Since Last";
            // 
            // cbCheck4TestToNext
            // 
            this.cbCheck4TestToNext.AutoSize = true;
            this.cbCheck4TestToNext.Location = new System.Drawing.Point(135, 54);
            this.cbCheck4TestToNext.Name = "cbCheck4TestToNext";
            this.cbCheck4TestToNext.Size = new System.Drawing.Size(94, 17);
            this.cbCheck4TestToNext.TabIndex = 4;
            this.cbCheck4TestToNext.Text = "Limit2 To Next";
            // 
            // cbCheck4TestInterval
            // 
            this.cbCheck4TestInterval.AutoSize = true;
            this.cbCheck4TestInterval.Location = new System.Drawing.Point(11, 54);
            this.cbCheck4TestInterval.Name = "cbCheck4TestInterval";
            this.cbCheck4TestInterval.Size = new System.Drawing.Size(92, 17);
            this.cbCheck4TestInterval.TabIndex = 3;
            this.cbCheck4TestInterval.Text = "Limit2 Interval";
            // 
            // cbCheck4RaceToNext
            // 
            this.cbCheck4RaceToNext.AutoSize = true;
            this.cbCheck4RaceToNext.Location = new System.Drawing.Point(135, 28);
            this.cbCheck4RaceToNext.Name = "cbCheck4RaceToNext";
            this.cbCheck4RaceToNext.Size = new System.Drawing.Size(94, 17);
            this.cbCheck4RaceToNext.TabIndex = 1;
            this.cbCheck4RaceToNext.Text = "Limit1 To Next";
            // 
            // cbCheck4RaceInterval
            // 
            this.cbCheck4RaceInterval.AutoSize = true;
            this.cbCheck4RaceInterval.Location = new System.Drawing.Point(11, 28);
            this.cbCheck4RaceInterval.Name = "cbCheck4RaceInterval";
            this.cbCheck4RaceInterval.Size = new System.Drawing.Size(92, 17);
            this.cbCheck4RaceInterval.TabIndex = 0;
            this.cbCheck4RaceInterval.Text = "Limit1 Interval";
            // 
            // ugpCheck5
            // 
            this.ugpCheck5.Controls.Add(this.cbCheck3LastDone);
            this.ugpCheck5.Controls.Add(this.cbCheck3NextDue);
            this.ugpCheck5.Controls.Add(this.cbCheck3Interval);
            this.ugpCheck5.Controls.Add(this.cbCheck3TimeSinceLast);
            this.ugpCheck5.Controls.Add(this.cbCheck3TestSinceLast);
            this.ugpCheck5.Controls.Add(this.cbCheck3TimeToNext);
            this.ugpCheck5.Controls.Add(this.cbCheck3TimeInterval);
            this.ugpCheck5.Controls.Add(this.cbCheck3RaceSinceLast);
            this.ugpCheck5.Controls.Add(this.cbCheck3TestToNext);
            this.ugpCheck5.Controls.Add(this.cbCheck3TestInterval);
            this.ugpCheck5.Controls.Add(this.cbCheck3RaceToNext);
            this.ugpCheck5.Controls.Add(this.cbCheck3RaceInterval);
            appearance10.FontData.BoldAsString = "True";
            this.ugpCheck5.HeaderAppearance = appearance10;
            this.ugpCheck5.Location = new System.Drawing.Point(11, 264);
            this.ugpCheck5.Name = "ugpCheck5";
            this.ugpCheck5.Size = new System.Drawing.Size(402, 126);
            this.ugpCheck5.TabIndex = 2;
            this.ugpCheck5.Text = "Checks";
            // 
            // cbCheck3LastDone
            // 
            this.cbCheck3LastDone.AutoSize = true;
            this.cbCheck3LastDone.Location = new System.Drawing.Point(269, 103);
            this.cbCheck3LastDone.Name = "cbCheck3LastDone";
            this.cbCheck3LastDone.Size = new System.Drawing.Size(73, 17);
            this.cbCheck3LastDone.TabIndex = 11;
            this.cbCheck3LastDone.Text = "Last Done";
            // 
            // cbCheck3NextDue
            // 
            this.cbCheck3NextDue.AutoSize = true;
            this.cbCheck3NextDue.Location = new System.Drawing.Point(135, 103);
            this.cbCheck3NextDue.Name = "cbCheck3NextDue";
            this.cbCheck3NextDue.Size = new System.Drawing.Size(68, 17);
            this.cbCheck3NextDue.TabIndex = 10;
            this.cbCheck3NextDue.Text = "Next Due";
            // 
            // cbCheck3Interval
            // 
            this.cbCheck3Interval.AutoSize = true;
            this.cbCheck3Interval.Location = new System.Drawing.Point(11, 103);
            this.cbCheck3Interval.Name = "cbCheck3Interval";
            this.cbCheck3Interval.Size = new System.Drawing.Size(58, 17);
            this.cbCheck3Interval.TabIndex = 9;
            this.cbCheck3Interval.Text = "Interval";
            // 
            // cbCheck3TimeSinceLast
            // 
            this.cbCheck3TimeSinceLast.AutoSize = true;
            this.cbCheck3TimeSinceLast.Location = new System.Drawing.Point(269, 80);
            this.cbCheck3TimeSinceLast.Name = "cbCheck3TimeSinceLast";
            this.cbCheck3TimeSinceLast.Size = new System.Drawing.Size(102, 17);
            this.cbCheck3TimeSinceLast.TabIndex = 8;
            this.cbCheck3TimeSinceLast.Text = "Time Since Last";
            // 
            // cbCheck3TestSinceLast
            // 
            this.cbCheck3TestSinceLast.AutoSize = true;
            this.cbCheck3TestSinceLast.Location = new System.Drawing.Point(269, 54);
            this.cbCheck3TestSinceLast.Name = "cbCheck3TestSinceLast";
            this.cbCheck3TestSinceLast.Size = new System.Drawing.Size(107, 17);
            this.cbCheck3TestSinceLast.TabIndex = 5;
            this.cbCheck3TestSinceLast.Text = "Limit2 Since Last";
            // 
            // cbCheck3TimeToNext
            // 
            this.cbCheck3TimeToNext.AutoSize = true;
            this.cbCheck3TimeToNext.Location = new System.Drawing.Point(135, 80);
            this.cbCheck3TimeToNext.Name = "cbCheck3TimeToNext";
            this.cbCheck3TimeToNext.Size = new System.Drawing.Size(89, 17);
            this.cbCheck3TimeToNext.TabIndex = 7;
            this.cbCheck3TimeToNext.Text = "Time To Next";
            // 
            // cbCheck3TimeInterval
            // 
            this.cbCheck3TimeInterval.AutoSize = true;
            this.cbCheck3TimeInterval.Location = new System.Drawing.Point(11, 80);
            this.cbCheck3TimeInterval.Name = "cbCheck3TimeInterval";
            this.cbCheck3TimeInterval.Size = new System.Drawing.Size(87, 17);
            this.cbCheck3TimeInterval.TabIndex = 6;
            this.cbCheck3TimeInterval.Text = "Time Interval";
            // 
            // cbCheck3RaceSinceLast
            // 
            this.cbCheck3RaceSinceLast.AutoSize = true;
            this.cbCheck3RaceSinceLast.Location = new System.Drawing.Point(269, 28);
            this.cbCheck3RaceSinceLast.Name = "cbCheck3RaceSinceLast";
            this.cbCheck3RaceSinceLast.Size = new System.Drawing.Size(107, 17);
            this.cbCheck3RaceSinceLast.TabIndex = 2;
            this.cbCheck3RaceSinceLast.Text = "Limit1 Since Last";
            // 
            // cbCheck3TestToNext
            // 
            this.cbCheck3TestToNext.AutoSize = true;
            this.cbCheck3TestToNext.Location = new System.Drawing.Point(135, 54);
            this.cbCheck3TestToNext.Name = "cbCheck3TestToNext";
            this.cbCheck3TestToNext.Size = new System.Drawing.Size(94, 17);
            this.cbCheck3TestToNext.TabIndex = 4;
            this.cbCheck3TestToNext.Text = "Limit2 To Next";
            // 
            // cbCheck3TestInterval
            // 
            this.cbCheck3TestInterval.AutoSize = true;
            this.cbCheck3TestInterval.Location = new System.Drawing.Point(11, 54);
            this.cbCheck3TestInterval.Name = "cbCheck3TestInterval";
            this.cbCheck3TestInterval.Size = new System.Drawing.Size(92, 17);
            this.cbCheck3TestInterval.TabIndex = 3;
            this.cbCheck3TestInterval.Text = "Limit2 Interval";
            // 
            // cbCheck3RaceToNext
            // 
            this.cbCheck3RaceToNext.AutoSize = true;
            this.cbCheck3RaceToNext.Location = new System.Drawing.Point(135, 28);
            this.cbCheck3RaceToNext.Name = "cbCheck3RaceToNext";
            this.cbCheck3RaceToNext.Size = new System.Drawing.Size(94, 17);
            this.cbCheck3RaceToNext.TabIndex = 1;
            this.cbCheck3RaceToNext.Text = "Limit1 To Next";
            // 
            // cbCheck3RaceInterval
            // 
            this.cbCheck3RaceInterval.AutoSize = true;
            this.cbCheck3RaceInterval.Location = new System.Drawing.Point(11, 28);
            this.cbCheck3RaceInterval.Name = "cbCheck3RaceInterval";
            this.cbCheck3RaceInterval.Size = new System.Drawing.Size(92, 17);
            this.cbCheck3RaceInterval.TabIndex = 0;
            this.cbCheck3RaceInterval.Text = "Limit1 Interval";
            // 
            // ugpCheck3
            // 
            this.ugpCheck3.Controls.Add(this.cbCheck2LastDone);
            this.ugpCheck3.Controls.Add(this.cbCheck2NextDue);
            this.ugpCheck3.Controls.Add(this.cbCheck2Interval);
            this.ugpCheck3.Controls.Add(this.cbCheck2TimeSinceLast);
            this.ugpCheck3.Controls.Add(this.cbCheck2TimeToNext);
            this.ugpCheck3.Controls.Add(this.cbCheck2TimeInterval);
            this.ugpCheck3.Controls.Add(this.cbCheck2TestSinceLast);
            this.ugpCheck3.Controls.Add(this.cbCheck2RaceSinceLast);
            this.ugpCheck3.Controls.Add(this.cbCheck2TestToNext);
            this.ugpCheck3.Controls.Add(this.cbCheck2TestInterval);
            this.ugpCheck3.Controls.Add(this.cbCheck2RaceToNext);
            this.ugpCheck3.Controls.Add(this.cbCheck2RaceInterval);
            appearance11.FontData.BoldAsString = "True";
            this.ugpCheck3.HeaderAppearance = appearance11;
            this.ugpCheck3.Location = new System.Drawing.Point(11, 136);
            this.ugpCheck3.Name = "ugpCheck3";
            this.ugpCheck3.Size = new System.Drawing.Size(402, 126);
            this.ugpCheck3.TabIndex = 1;
            this.ugpCheck3.Text = "Checks";
            // 
            // cbCheck2LastDone
            // 
            this.cbCheck2LastDone.AutoSize = true;
            this.cbCheck2LastDone.Location = new System.Drawing.Point(269, 103);
            this.cbCheck2LastDone.Name = "cbCheck2LastDone";
            this.cbCheck2LastDone.Size = new System.Drawing.Size(73, 17);
            this.cbCheck2LastDone.TabIndex = 11;
            this.cbCheck2LastDone.Text = "Last Done";
            // 
            // cbCheck2NextDue
            // 
            this.cbCheck2NextDue.AutoSize = true;
            this.cbCheck2NextDue.Location = new System.Drawing.Point(135, 103);
            this.cbCheck2NextDue.Name = "cbCheck2NextDue";
            this.cbCheck2NextDue.Size = new System.Drawing.Size(68, 17);
            this.cbCheck2NextDue.TabIndex = 10;
            this.cbCheck2NextDue.Text = "Next Due";
            // 
            // cbCheck2Interval
            // 
            this.cbCheck2Interval.AutoSize = true;
            this.cbCheck2Interval.Location = new System.Drawing.Point(11, 103);
            this.cbCheck2Interval.Name = "cbCheck2Interval";
            this.cbCheck2Interval.Size = new System.Drawing.Size(58, 17);
            this.cbCheck2Interval.TabIndex = 9;
            this.cbCheck2Interval.Text = "Interval";
            // 
            // cbCheck2TimeSinceLast
            // 
            this.cbCheck2TimeSinceLast.AutoSize = true;
            this.cbCheck2TimeSinceLast.Location = new System.Drawing.Point(269, 80);
            this.cbCheck2TimeSinceLast.Name = "cbCheck2TimeSinceLast";
            this.cbCheck2TimeSinceLast.Size = new System.Drawing.Size(102, 17);
            this.cbCheck2TimeSinceLast.TabIndex = 8;
            this.cbCheck2TimeSinceLast.Text = "Time Since Last";
            // 
            // cbCheck2TimeToNext
            // 
            this.cbCheck2TimeToNext.AutoSize = true;
            this.cbCheck2TimeToNext.Location = new System.Drawing.Point(135, 80);
            this.cbCheck2TimeToNext.Name = "cbCheck2TimeToNext";
            this.cbCheck2TimeToNext.Size = new System.Drawing.Size(89, 17);
            this.cbCheck2TimeToNext.TabIndex = 7;
            this.cbCheck2TimeToNext.Text = "Time To Next";
            // 
            // cbCheck2TimeInterval
            // 
            this.cbCheck2TimeInterval.AutoSize = true;
            this.cbCheck2TimeInterval.Location = new System.Drawing.Point(11, 80);
            this.cbCheck2TimeInterval.Name = "cbCheck2TimeInterval";
            this.cbCheck2TimeInterval.Size = new System.Drawing.Size(87, 17);
            this.cbCheck2TimeInterval.TabIndex = 6;
            this.cbCheck2TimeInterval.Text = "Time Interval";
            // 
            // cbCheck2TestSinceLast
            // 
            this.cbCheck2TestSinceLast.AutoSize = true;
            this.cbCheck2TestSinceLast.Location = new System.Drawing.Point(269, 54);
            this.cbCheck2TestSinceLast.Name = "cbCheck2TestSinceLast";
            this.cbCheck2TestSinceLast.Size = new System.Drawing.Size(107, 17);
            this.cbCheck2TestSinceLast.TabIndex = 5;
            this.cbCheck2TestSinceLast.Text = "Limit2 Since Last";
            // 
            // cbCheck2RaceSinceLast
            // 
            this.cbCheck2RaceSinceLast.AutoSize = true;
            this.cbCheck2RaceSinceLast.Location = new System.Drawing.Point(269, 28);
            this.cbCheck2RaceSinceLast.Name = "cbCheck2RaceSinceLast";
            this.cbCheck2RaceSinceLast.Size = new System.Drawing.Size(107, 17);
            this.cbCheck2RaceSinceLast.TabIndex = 2;
            this.cbCheck2RaceSinceLast.Text = "Limit1 Since Last";
            // 
            // cbCheck2TestToNext
            // 
            this.cbCheck2TestToNext.AutoSize = true;
            this.cbCheck2TestToNext.Location = new System.Drawing.Point(135, 54);
            this.cbCheck2TestToNext.Name = "cbCheck2TestToNext";
            this.cbCheck2TestToNext.Size = new System.Drawing.Size(94, 17);
            this.cbCheck2TestToNext.TabIndex = 4;
            this.cbCheck2TestToNext.Text = "Limit2 To Next";
            // 
            // cbCheck2TestInterval
            // 
            this.cbCheck2TestInterval.AutoSize = true;
            this.cbCheck2TestInterval.Location = new System.Drawing.Point(11, 54);
            this.cbCheck2TestInterval.Name = "cbCheck2TestInterval";
            this.cbCheck2TestInterval.Size = new System.Drawing.Size(92, 17);
            this.cbCheck2TestInterval.TabIndex = 3;
            this.cbCheck2TestInterval.Text = "Limit2 Interval";
            // 
            // cbCheck2RaceToNext
            // 
            this.cbCheck2RaceToNext.AutoSize = true;
            this.cbCheck2RaceToNext.Location = new System.Drawing.Point(135, 28);
            this.cbCheck2RaceToNext.Name = "cbCheck2RaceToNext";
            this.cbCheck2RaceToNext.Size = new System.Drawing.Size(94, 17);
            this.cbCheck2RaceToNext.TabIndex = 1;
            this.cbCheck2RaceToNext.Text = "Limit1 To Next";
            // 
            // cbCheck2RaceInterval
            // 
            this.cbCheck2RaceInterval.AutoSize = true;
            this.cbCheck2RaceInterval.Location = new System.Drawing.Point(11, 28);
            this.cbCheck2RaceInterval.Name = "cbCheck2RaceInterval";
            this.cbCheck2RaceInterval.Size = new System.Drawing.Size(92, 17);
            this.cbCheck2RaceInterval.TabIndex = 0;
            this.cbCheck2RaceInterval.Text = "Limit1 Interval";
            // 
            // ugpCheck1
            // 
            this.ugpCheck1.Controls.Add(this.cbCheck1LastDone);
            this.ugpCheck1.Controls.Add(this.cbCheck1NextDue);
            this.ugpCheck1.Controls.Add(this.cbCheck1Interval);
            this.ugpCheck1.Controls.Add(this.cbCheck1TimeSinceLast);
            this.ugpCheck1.Controls.Add(this.cbCheck1TimeToNext);
            this.ugpCheck1.Controls.Add(this.cbCheck1TimeInterval);
            this.ugpCheck1.Controls.Add(this.cbCheck1TestSinceLast);
            this.ugpCheck1.Controls.Add(this.cbCheck1RaceSinceLast);
            this.ugpCheck1.Controls.Add(this.cbCheck1TestToNext);
            this.ugpCheck1.Controls.Add(this.cbCheck1TestInterval);
            this.ugpCheck1.Controls.Add(this.cbCheck1RaceToNext);
            this.ugpCheck1.Controls.Add(this.cbCheck1RaceInterval);
            appearance12.FontData.BoldAsString = "True";
            this.ugpCheck1.HeaderAppearance = appearance12;
            this.ugpCheck1.Location = new System.Drawing.Point(11, 4);
            this.ugpCheck1.Name = "ugpCheck1";
            this.ugpCheck1.Size = new System.Drawing.Size(402, 126);
            this.ugpCheck1.TabIndex = 0;
            this.ugpCheck1.Text = "Checks";
            // 
            // cbCheck1LastDone
            // 
            this.cbCheck1LastDone.AutoSize = true;
            this.cbCheck1LastDone.Location = new System.Drawing.Point(269, 103);
            this.cbCheck1LastDone.Name = "cbCheck1LastDone";
            this.cbCheck1LastDone.Size = new System.Drawing.Size(73, 17);
            this.cbCheck1LastDone.TabIndex = 11;
            this.cbCheck1LastDone.Text = "Last Done";
            // 
            // cbCheck1NextDue
            // 
            this.cbCheck1NextDue.AutoSize = true;
            this.cbCheck1NextDue.Location = new System.Drawing.Point(135, 103);
            this.cbCheck1NextDue.Name = "cbCheck1NextDue";
            this.cbCheck1NextDue.Size = new System.Drawing.Size(68, 17);
            this.cbCheck1NextDue.TabIndex = 10;
            this.cbCheck1NextDue.Text = "Next Due";
            // 
            // cbCheck1Interval
            // 
            this.cbCheck1Interval.AutoSize = true;
            this.cbCheck1Interval.Location = new System.Drawing.Point(11, 103);
            this.cbCheck1Interval.Name = "cbCheck1Interval";
            this.cbCheck1Interval.Size = new System.Drawing.Size(58, 17);
            this.cbCheck1Interval.TabIndex = 9;
            this.cbCheck1Interval.Text = "Interval";
            // 
            // cbCheck1TimeSinceLast
            // 
            this.cbCheck1TimeSinceLast.AutoSize = true;
            this.cbCheck1TimeSinceLast.Location = new System.Drawing.Point(269, 80);
            this.cbCheck1TimeSinceLast.Name = "cbCheck1TimeSinceLast";
            this.cbCheck1TimeSinceLast.Size = new System.Drawing.Size(102, 17);
            this.cbCheck1TimeSinceLast.TabIndex = 8;
            this.cbCheck1TimeSinceLast.Text = "Time Since Last";
            // 
            // cbCheck1TimeToNext
            // 
            this.cbCheck1TimeToNext.AutoSize = true;
            this.cbCheck1TimeToNext.Location = new System.Drawing.Point(135, 80);
            this.cbCheck1TimeToNext.Name = "cbCheck1TimeToNext";
            this.cbCheck1TimeToNext.Size = new System.Drawing.Size(89, 17);
            this.cbCheck1TimeToNext.TabIndex = 7;
            this.cbCheck1TimeToNext.Text = "Time To Next";
            // 
            // cbCheck1TimeInterval
            // 
            this.cbCheck1TimeInterval.AutoSize = true;
            this.cbCheck1TimeInterval.Location = new System.Drawing.Point(11, 80);
            this.cbCheck1TimeInterval.Name = "cbCheck1TimeInterval";
            this.cbCheck1TimeInterval.Size = new System.Drawing.Size(87, 17);
            this.cbCheck1TimeInterval.TabIndex = 6;
            this.cbCheck1TimeInterval.Text = "Time Interval";
            // 
            // cbCheck1TestSinceLast
            // 
            this.cbCheck1TestSinceLast.AutoSize = true;
            this.cbCheck1TestSinceLast.Location = new System.Drawing.Point(269, 54);
            this.cbCheck1TestSinceLast.Name = "cbCheck1TestSinceLast";
            this.cbCheck1TestSinceLast.Size = new System.Drawing.Size(107, 17);
            this.cbCheck1TestSinceLast.TabIndex = 5;
            this.cbCheck1TestSinceLast.Text = "Limit2 Since Last";
            // 
            // cbCheck1RaceSinceLast
            // 
            this.cbCheck1RaceSinceLast.AutoSize = true;
            this.cbCheck1RaceSinceLast.Location = new System.Drawing.Point(269, 28);
            this.cbCheck1RaceSinceLast.Name = "cbCheck1RaceSinceLast";
            this.cbCheck1RaceSinceLast.Size = new System.Drawing.Size(107, 17);
            this.cbCheck1RaceSinceLast.TabIndex = 2;
            this.cbCheck1RaceSinceLast.Text = "Limit1 Since Last";
            // 
            // cbCheck1TestToNext
            // 
            this.cbCheck1TestToNext.AutoSize = true;
            this.cbCheck1TestToNext.Location = new System.Drawing.Point(135, 54);
            this.cbCheck1TestToNext.Name = "cbCheck1TestToNext";
            this.cbCheck1TestToNext.Size = new System.Drawing.Size(94, 17);
            this.cbCheck1TestToNext.TabIndex = 4;
            this.cbCheck1TestToNext.Text = "Limit2 To Next";
            // 
            // cbCheck1TestInterval
            // 
            this.cbCheck1TestInterval.AutoSize = true;
            this.cbCheck1TestInterval.Location = new System.Drawing.Point(11, 54);
            this.cbCheck1TestInterval.Name = "cbCheck1TestInterval";
            this.cbCheck1TestInterval.Size = new System.Drawing.Size(92, 17);
            this.cbCheck1TestInterval.TabIndex = 3;
            this.cbCheck1TestInterval.Text = "Limit2 Interval";
            // 
            // cbCheck1RaceToNext
            // 
            this.cbCheck1RaceToNext.AutoSize = true;
            this.cbCheck1RaceToNext.Location = new System.Drawing.Point(135, 28);
            this.cbCheck1RaceToNext.Name = "cbCheck1RaceToNext";
            this.cbCheck1RaceToNext.Size = new System.Drawing.Size(94, 17);
            this.cbCheck1RaceToNext.TabIndex = 1;
            this.cbCheck1RaceToNext.Text = "Limit1 To Next";
            // 
            // cbCheck1RaceInterval
            // 
            this.cbCheck1RaceInterval.AutoSize = true;
            this.cbCheck1RaceInterval.Location = new System.Drawing.Point(12, 29);
            this.cbCheck1RaceInterval.Name = "cbCheck1RaceInterval";
            this.cbCheck1RaceInterval.Size = new System.Drawing.Size(92, 17);
            this.cbCheck1RaceInterval.TabIndex = 0;
            this.cbCheck1RaceInterval.Text = "Limit1 Interval";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ugbExtensionFields);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(856, 562);
            // 
            // ugbExtensionFields
            // 
            this.ugbExtensionFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugbExtensionFields.Location = new System.Drawing.Point(11, 11);
            this.ugbExtensionFields.Name = "ugbExtensionFields";
            this.ugbExtensionFields.Size = new System.Drawing.Size(815, 350);
            this.ugbExtensionFields.TabIndex = 25;
            this.ugbExtensionFields.Text = "Component Extension Fields";
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance13.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance13;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(797, 618);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 2;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOk
            // 
            this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
            this.bnOk.Appearance = appearance14;
            this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOk.Location = new System.Drawing.Point(715, 618);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(75, 28);
            this.bnOk.TabIndex = 1;
            this.bnOk.Text = "&OK";
            this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
            // 
            // bnReset
            // 
            this.bnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance17.Image = global::CALDARIO.LifeCheck.Properties.Resources.reset_16;
            this.bnReset.Appearance = appearance17;
            this.bnReset.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnReset.Location = new System.Drawing.Point(633, 618);
            this.bnReset.Name = "bnReset";
            this.bnReset.Size = new System.Drawing.Size(75, 28);
            this.bnReset.TabIndex = 0;
            this.bnReset.Text = "&Reset";
            this.bnReset.Click += new System.EventHandler(this.bnReset_Click);
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.utpcChecks);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Location = new System.Drawing.Point(12, 12);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(860, 588);
            this.ultraTabControl1.TabIndex = 0;
            appearance19.Image = global::CALDARIO.LifeCheck.Properties.Resources.component_16;
            ultraTab1.Appearance = appearance19;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "User";
            appearance20.Image = global::CALDARIO.LifeCheck.Properties.Resources.checks_48;
            ultraTab2.Appearance = appearance20;
            ultraTab2.TabPage = this.utpcChecks;
            ultraTab2.Text = "Checks";
            appearance21.Image = global::CALDARIO.LifeCheck.Properties.Resources.extension_32;
            ultraTab3.Appearance = appearance21;
            ultraTab3.Key = "Component Extensions";
            ultraTab3.TabPage = this.ultraTabPageControl2;
            ultraTab3.Text = "Component Extensions";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(856, 562);
            // 
            // cbParentPath
            // 
            this.cbParentPath.Location = new System.Drawing.Point(588, 291);
            this.cbParentPath.Name = "cbParentPath";
            this.cbParentPath.Size = new System.Drawing.Size(120, 20);
            this.cbParentPath.TabIndex = 34;
            this.cbParentPath.Text = "Parent Path";
            // 
            // ComponentColumnChooser
            // 
            this.AcceptButton = this.bnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new System.Drawing.Size(884, 656);
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.bnReset);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ComponentColumnChooser";
            this.Text = "Column Chooser";
            this.Load += new System.EventHandler(this.ComponentColumnChooser_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.panelControls.ResumeLayout(false);
            this.panelControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbWeightedPercentLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWeightedDistanceLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCycles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLifePercentLeftTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLifePercentLeftRace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLastUpdated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbComponentId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDirection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPartType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSubSection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTeam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFirstUsedOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFirstUsed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbParentAssembly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLastUsed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTime2Run)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTime2Left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTime1Left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAdditionalInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDateAdded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTime1Run)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTime2Limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTime1Limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbExpiryDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMfrPartNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPartClass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAccident)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWeightedDistanceLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLastNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCurrentLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBatchNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIssueNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStarts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWeightedDistanceRun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDistanceRun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLifeLeftTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLifeNewTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLifeLeftRace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLifeNewRace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLifeCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPartNumber)).EndInit();
            this.utpcChecks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugpCheck12)).EndInit();
            this.ugpCheck12.ResumeLayout(false);
            this.ugpCheck12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpCheck11)).EndInit();
            this.ugpCheck11.ResumeLayout(false);
            this.ugpCheck11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpCheck10)).EndInit();
            this.ugpCheck10.ResumeLayout(false);
            this.ugpCheck10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpCheck9)).EndInit();
            this.ugpCheck9.ResumeLayout(false);
            this.ugpCheck9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpCheck8)).EndInit();
            this.ugpCheck8.ResumeLayout(false);
            this.ugpCheck8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck8LastDone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck8NextDue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck8Interval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck8TimeSinceLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck8TimeToNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck8TimeInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck8TestSinceLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck8RaceSinceLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck8TestToNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck8TestInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck8RaceToNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck8RaceInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpCheck6)).EndInit();
            this.ugpCheck6.ResumeLayout(false);
            this.ugpCheck6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck7LastDone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck7NextDue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck7Interval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck7TimeSinceLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck7TimeToNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck7TimeInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck7TestSinceLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck7RaceSinceLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck7TestToNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck7TestInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck7RaceToNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck7RaceInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpCheck4)).EndInit();
            this.ugpCheck4.ResumeLayout(false);
            this.ugpCheck4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck6LastDone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck6NextDue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck6Interval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck6TimeSinceLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck6TimeToNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck6TimeInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck6TestSinceLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck6RaceSinceLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck6TestToNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck6TestInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck6RaceToNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck6RaceInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpCheck2)).EndInit();
            this.ugpCheck2.ResumeLayout(false);
            this.ugpCheck2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck5LastDone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck5NextDue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck5Interval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck5TimeSinceLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck5TimeToNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck5TimeInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck5TestSinceLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck5RaceSinceLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck5TestToNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck5TestInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck5RaceToNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck5RaceInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpCheck7)).EndInit();
            this.ugpCheck7.ResumeLayout(false);
            this.ugpCheck7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck4LastDone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck4TimeSinceLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck4NextDue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck4Interval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck4TestSinceLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck4TimeToNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck4TimeInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck4RaceSinceLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck4TestToNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck4TestInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck4RaceToNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck4RaceInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpCheck5)).EndInit();
            this.ugpCheck5.ResumeLayout(false);
            this.ugpCheck5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck3LastDone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck3NextDue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck3Interval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck3TimeSinceLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck3TestSinceLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck3TimeToNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck3TimeInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck3RaceSinceLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck3TestToNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck3TestInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck3RaceToNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck3RaceInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpCheck3)).EndInit();
            this.ugpCheck3.ResumeLayout(false);
            this.ugpCheck3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck2LastDone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck2NextDue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck2Interval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck2TimeSinceLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck2TimeToNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck2TimeInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck2TestSinceLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck2RaceSinceLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck2TestToNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck2TestInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck2RaceToNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck2RaceInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpCheck1)).EndInit();
            this.ugpCheck1.ResumeLayout(false);
            this.ugpCheck1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck1LastDone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck1NextDue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck1Interval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck1TimeSinceLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck1TimeToNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck1TimeInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck1TestSinceLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck1RaceSinceLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck1TestToNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck1TestInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck1RaceToNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheck1RaceInterval)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugbExtensionFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridBagLayoutManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbParentPath)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
