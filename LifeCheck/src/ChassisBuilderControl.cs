/*
 * Shows a chassis against a build template in a tree: template slots filled by fitted components,
 * empty slots, and fitted components the template has no slot for, which are kept as extras.
 * Changing either combo saves the choice to settings and redraws the tree; a chassis with an
 * assigned template switches the template combo to it first. The context menu acts on one selected
 * non-top-level node, moving a component and refreshing only that node. The Run Sheet button
 * writes the build into a spreadsheet.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Code;
using CALDARIO.LifeCheck.Forms;
using CALDARIO.LifeCheck.Properties;
using Infragistics.Win.UltraWinTree;
using Syncfusion.XlsIO;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// The Build Container panel: a chassis shown against its build template, with the components
    /// fitted, the slots still empty and the extras that the template does not name. Its menu fits a
    /// component into an empty slot, removes a fitted one and builds a fitted assembly.
    /// </summary>
    public class ChassisBuilderControl : LifeCheckMainPanel
    {
        private ComboBox comboChassis;
        private ComboBox comboTemplate;
        private ChassisTemplateTree tvBuild;
        private Button bnColumns;
        private Button bnImport;
        private Button bnExtras;
        private Button bnRunSheet;
        private ContextMenuStrip cmsBuild;
        private ToolStripMenuItem tsmiSelectComponent;
        private ToolStripMenuItem tsmiRemoveComponent;
        private ToolStripMenuItem tsmiBuildAssembly;
        /// <summary>
        /// The components returned by the last DisplayBuild as matching no template slot; the
        /// Extras button shows them.
        /// </summary>
        private ComponentList _extraComponents = new ComponentList();
        /// <summary>
        /// True while the combos are refilled or set in code, so their change handlers return at
        /// once instead of saving settings and rebuilding the tree.
        /// </summary>
        private bool _loading;

        private Location SelectedChassis => comboChassis.SelectedItem as Location;
        private BuildTemplate SelectedTemplate => comboTemplate.SelectedItem as BuildTemplate;

        public ChassisBuilderControl()
        {
            InitializeComponent();
            tvBuild.InitializeDisplay(BasicComponentTree.DISPLAYMODE.chassisbuild, ColumnLayoutList.FromString(Settings.Default.DefaultChassisViewColumns), ColumnLayoutList.FromString(Settings.Default.ChassisBuildColumns));
        }

        public override void OnPanelOpening()
        {
            base.OnPanelOpening();
            RefreshPanel();
        }

        public override void RefreshPanel()
        {
            // Both lists are refilled under the flag, and the template combo is set to the
            // last-used name (-1 when that name is absent) without drawing anything.
            _loading = true;
            comboChassis.Items.Clear();
            foreach (Location chassis in LocationList.GetChassis(Settings.Default.ChassisStartDate, Settings.Default.ChassisBeforeDate.StringToDate()))
                comboChassis.Items.Add(chassis);
            comboTemplate.Items.Clear();
            foreach (BuildTemplate template in BuildTemplates.GetAll(BuildTemplate.TemplateType.Chassis))
                comboTemplate.Items.Add(template);
            comboTemplate.SelectedIndex = comboTemplate.FindStringExact(Settings.Default.LastSelectedChassisTemplate);
            int index = comboChassis.FindStringExact(Settings.Default.LastSelectedChassis);
            // The flag is cleared first so that this assignment runs
            // comboChassis_SelectedIndexChanged and draws the build; a missing saved name falls
            // back to the first chassis.
            _loading = false;
            comboChassis.SelectedIndex = index == -1 && comboChassis.Items.Count > 0 ? 0 : index;
        }

        private void comboChassis_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_loading || SelectedChassis == null)
                return;
            Settings.Default.LastSelectedChassis = SelectedChassis.Name;
            // An assigned template overrides the combo, and the flag stops that change from
            // drawing the tree a second time; with none assigned, the current template is kept.
            BuildTemplate assigned = BuildTemplate.GetAssignedToChassis(SelectedChassis.Name);
            if (assigned != null)
            {
                _loading = true;
                comboTemplate.SelectedIndex = comboTemplate.FindStringExact(assigned.FullName);
                _loading = false;
            }
            DisplayBuild();
        }

        private void comboTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_loading)
                return;
            if (SelectedTemplate != null)
                Settings.Default.LastSelectedChassisTemplate = SelectedTemplate.FullName;
            DisplayBuild();
        }

        private void DisplayBuild()
        {
            // Needs both a chassis and a template; otherwise the tree stays empty, Import and Run
            // Sheet are disabled and Extras shows 0.
            bool ready = SelectedChassis != null && SelectedTemplate != null;
            bnImport.Enabled = bnRunSheet.Enabled = ready;
            tvBuild.Nodes.Clear();
            _extraComponents = new ComponentList();
            if (ready)
            {
                using (new WaitCursor())
                {
                    // The tree draws the template's parts against the components recorded for this
                    // template and chassis, and returns those fitted components that matched no
                    // slot.
                    _extraComponents = tvBuild.DisplayChassisTemplate(SelectedChassis, SelectedTemplate, SelectedTemplate.GetBuildTemplateParts(),
                        BuildTemplateComponents.GetAll(SelectedTemplate, SelectedChassis));
                }
            }
            bnExtras.Enabled = _extraComponents.Count > 0;
            bnExtras.Text = "Extras (" + _extraComponents.Count + ")";
        }

        private void bnImport_Click(object sender, EventArgs e)
        {
            new FormImportChassisBuild(tvBuild, SelectedChassis).ShowDialog(this);
            DisplayBuild();
        }

        private void bnExtras_Click(object sender, EventArgs e)
        {
            new FormDisplayComponents(_extraComponents).ShowDialog(this);
        }

        /// <summary>
        /// Writes the run sheet of the build: a new workbook (from the options' template, if any) named in
        /// FormRunSheetCreate, or the sheet of an existing workbook chosen in FormRunSheetSelectUpdate. The event,
        /// circuit and chassis go to the cells the run sheet options give, the sessions below them and then the build,
        /// with a column for each session.
        /// </summary>
        private void bnRunSheet_Click(object sender, EventArgs e)
        {
            RunSheetOptions options = new RunSheetOptions();
            List<string> sessions = new List<string>();
            string fileName, eventName, circuitName;
            IWorkbook workbook;
            IWorksheet sheet;
            int partsRow;
            try
            {
                using ExcelEngine engine = new ExcelEngine();
                IWorkbooks workbooks = engine.Excel.Workbooks;
                if (options.UpdateExistingSheet)
                {
                    // In update mode the options' Template is the workbook being updated, and the
                    // form chooses the sheet and whether to save to a new file.
                    workbook = workbooks.Open(options.Template);
                    FormRunSheetSelectUpdate form = new FormRunSheetSelectUpdate(workbook, SelectedChassis);
                    if (form.ShowDialog(this) != DialogResult.OK)
                        return;
                    sheet = form.SelectedSheet;
                    fileName = form.CreateNewFile ? form.OutputFileName : workbook.FullFileName;
                    eventName = form.EventName;
                    circuitName = form.Circuit;
                    // The build goes after the last used row, and this mode writes no session
                    // names, so the session list stays empty.
                    partsRow = sheet.UsedRange.LastRow + 1;
                }
                else
                {
                    FormRunSheetCreate form = new FormRunSheetCreate(SelectedChassis);
                    if (form.ShowDialog(this) != DialogResult.OK)
                        return;
                    workbook = options.Template == "" ? workbooks.Create(1) : workbooks.Open(options.Template);
                    sheet = workbook.Worksheets[0];
                    fileName = Path.Combine(options.DefaultFolder, form.RunSheetFileName);
                    eventName = form.EventName;
                    circuitName = form.CircuitName;
                    // Each session is repeated once per sub-session; "Practice" and "Race" with 2
                    // sub-sessions give "Practice (1)", "Practice (2)", "Race (1)", "Race (2)",
                    // and with 1 the names stay unsuffixed.
                    foreach (string session in options.SessionNames)
                        for (int i = 1; i <= form.SubSessions; i++)
                            sessions.Add(form.SubSessions > 1 ? session + " (" + i + ")" : session);
                    // The build follows the session rows: SessionsFirstRow 5 with four sessions
                    // gives partsRow 9.
                    partsRow = options.SessionsFirstRow + sessions.Count;
                }

                string[,] cells = { { options.EventColumn, eventName }, { options.CircuitColumn, circuitName }, { options.ChassisColumn, SelectedChassis.Name } };
                int[] rows = { options.EventRow, options.CircuitRow, options.ChassisRow };
                // Rows in the options count from 1, so each is reduced by one for the helper; a
                // cell is skipped when its row is 0 or less or its column is blank.
                for (int i = 0; i < rows.Length; i++)
                    if (rows[i] > 0 && cells[i, 0] != "")
                        SFExcelHelpers.SetCellValue(sheet, cells[i, 0], rows[i] - 1, cells[i, 1]);
                for (int i = 0; i < sessions.Count; i++)
                    SFExcelHelpers.SetCellValue(sheet, options.SessionNameColumn, options.SessionsFirstRow - 1 + i, sessions[i]);
                // A false result returns without saving or showing any message.
                if (!new UltraWinTreeExcelExporter().ExportToRunsheet(tvBuild, sheet, partsRow, options.ExportGroups, sessions))
                    return;
                workbook.SaveAs(fileName);
                workbook.Close();
            }
            catch (Exception ex)
            {
                // Any failure while opening, in the dialogs, writing or saving ends here, so the
                // success message appears only after SaveAs and Close have run.
                MessageBox.Show(this, "Failed to create the run sheet, the error was : " + ex.Message, "Run Sheet", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(this, "The run sheet has been saved to " + fileName + ".", "Run Sheet");
        }

        /// <summary>
        /// Null unless exactly one node is selected and it has a parent, so top-level nodes and
        /// multiple selections get no actions.
        /// </summary>
        private UltraTreeNode SelectedNode => tvBuild.SelectedNodes.Count == 1 && tvBuild.SelectedNodes[0].Parent != null ? tvBuild.SelectedNodes[0] : null;

        /// <summary>
        /// An empty slot offers Select where the tree shows "&lt;Select&gt;" (under the chassis or a fitted
        /// component); a fitted component offers Remove, and Build Assembly when it is an assembly.
        /// Nothing is offered on a locked node.
        /// </summary>
        private void cmsBuild_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            UltraTreeNode node = SelectedNode;
            // A slot's fitted component is kept in the Tag of its life code cell; null there means
            // the slot is empty.
            Component fitted = node?.Cells[Constants.LifecodeColumn].Tag as Component;
            bool open = node != null && !tvBuild.IsNodeLocked(node);
            tsmiSelectComponent.Enabled = open && fitted == null && node.Tag is BuildTemplatePart && Equals(node.Cells[Constants.LifecodeColumn].Value, "<Select>");
            tsmiRemoveComponent.Enabled = open && fitted != null;
            tsmiBuildAssembly.Enabled = open && fitted != null && fitted.Part.IsAssembly;
        }

        /// <summary>
        /// Fits the component chosen for the slot's part (or part class) under the slot's parent,
        /// once the template's checks pass, and keeps it in that slot.
        /// </summary>
        private void tsmiSelectComponent_Click(object sender, EventArgs e)
        {
            UltraTreeNode node = SelectedNode;
            BuildTemplatePart templatePart = (BuildTemplatePart)node.Tag;
            FormSelectComponent select = new FormSelectComponent(SelectedChassis, templatePart.Part, templatePart.PartClass);
            if (select.ShowDialog(this) != DialogResult.OK || select.SelectedComponent() == null)
                return;
            Component component = select.SelectedComponent();
            string msg;
            // A result of -1 means a check failed; the message box appears only when a message is
            // given.
            if (tvBuild.ValidateAssembly(component, templatePart, SelectedTemplate.GetBuildTemplateParts(), out msg) == -1)
            {
                if (msg != "")
                    MessageBox.Show(msg, GlobalSettings.Instance.PrimaryContainerName + " Builder", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Moves the component onto the chassis under the parent node's fitted component, or
            // with null when the parent's cell holds none; if Move returns false, nothing is
            // recorded.
            if (!component.Move(SelectedChassis, node.Parent.Cells[Constants.LifecodeColumn].Tag as Component))
                return;
            // Recorded only after a successful move, linking the component to this slot of the
            // template on this chassis.
            new BuildTemplateComponent(SelectedChassis.Name, SelectedTemplate, templatePart, component).Add();
            tvBuild.RefreshNode(node, Component.Find(component.Id));
        }

        /// <summary>
        /// Takes the fitted component off the chassis to the first location of the logged-in
        /// department, as the assembly builder removes one, and shows its slot empty.
        /// </summary>
        private void tsmiRemoveComponent_Click(object sender, EventArgs e)
        {
            UltraTreeNode node = SelectedNode;
            ((Component)node.Cells[Constants.LifecodeColumn].Tag).Move(GlobalSettings.Instance.LoggedInDepartment.Locations()[0], null);
            tvBuild.RefreshNode(node, null);
        }

        private void tsmiBuildAssembly_Click(object sender, EventArgs e)
        {
            UltraTreeNode node = SelectedNode;
            Component assembly = (Component)node.Cells[Constants.LifecodeColumn].Tag;
            new FormAssemblyBuilder(assembly).ShowDialog(this);
            tvBuild.RefreshNode(node, Component.Find(assembly.Id));
        }

        private void InitializeComponent()
        {
            this.comboChassis = new ComboBox();
            this.comboTemplate = new ComboBox();
            this.tvBuild = new ChassisTemplateTree();
            this.bnColumns = new Button();
            this.bnImport = new Button();
            this.bnExtras = new Button();
            this.bnRunSheet = new Button();
            this.cmsBuild = new ContextMenuStrip();
            this.tsmiSelectComponent = new ToolStripMenuItem("&Select Component...");
            this.tsmiRemoveComponent = new ToolStripMenuItem("&Remove Component");
            this.tsmiBuildAssembly = new ToolStripMenuItem("&Build Assembly...");
            this.SuspendLayout();
            this.cmsBuild.Items.AddRange(new ToolStripItem[] { this.tsmiSelectComponent, this.tsmiRemoveComponent, this.tsmiBuildAssembly });
            this.cmsBuild.Opening += new System.ComponentModel.CancelEventHandler(this.cmsBuild_Opening);
            this.tsmiSelectComponent.Click += new EventHandler(this.tsmiSelectComponent_Click);
            this.tsmiRemoveComponent.Click += new EventHandler(this.tsmiRemoveComponent_Click);
            this.tsmiBuildAssembly.Click += new EventHandler(this.tsmiBuildAssembly_Click);
            this.comboChassis.DisplayMember = "Name";
            this.comboChassis.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboChassis.Location = new Point(8, 8);
            this.comboChassis.Size = new Size(220, 21);
            this.comboChassis.SelectedIndexChanged += new EventHandler(this.comboChassis_SelectedIndexChanged);
            this.comboTemplate.DisplayMember = "FullName";
            this.comboTemplate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboTemplate.Location = new Point(236, 8);
            this.comboTemplate.Size = new Size(260, 21);
            this.comboTemplate.SelectedIndexChanged += new EventHandler(this.comboTemplate_SelectedIndexChanged);
            Button[] buttons = { this.bnColumns, this.bnImport, this.bnExtras, this.bnRunSheet };
            string[] texts = { "Columns...", "Import Build...", "Extras", "Run Sheet..." };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Location = new Point(504 + i * 100, 6);
                buttons[i].Size = new Size(96, 25);
                buttons[i].Text = texts[i];
            }
            this.bnColumns.Click += (s, e) => tvBuild.ChooseColumnsToDisplay();
            this.bnImport.Click += new EventHandler(this.bnImport_Click);
            this.bnExtras.Click += new EventHandler(this.bnExtras_Click);
            this.bnRunSheet.Click += new EventHandler(this.bnRunSheet_Click);
            this.tvBuild.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tvBuild.Location = new Point(8, 36);
            this.tvBuild.Size = new Size(984, 556);
            this.tvBuild.ContextMenuStrip = this.cmsBuild;
            this.Controls.AddRange(new Control[] { this.comboChassis, this.comboTemplate, this.bnColumns, this.bnImport, this.bnExtras, this.bnRunSheet, this.tvBuild });
            this.Dock = DockStyle.Fill;
            this.Size = new Size(1000, 600);
            this.ResumeLayout(false);
        }
    }
}
