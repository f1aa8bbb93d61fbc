/*
 * Lists the parts that a chosen chassis build template does or does not reference, and lets the
 * user export, delete, retire, re-activate or open each listed part. Load fills the template combo
 * and restores the last saved choice. The tree is filled only by RefreshDisplay, which runs when
 * the Update button is clicked, so it is empty until then and does not follow combo changes by
 * itself. RefreshDisplay gets the template's part ids from FindPartIdsInTemplate and stores each
 * shown Part in its node's Tag, where the menu handlers read it back. cmsOptions_Opening selects
 * the node under the pointer and sets which menu items are enabled or visible before any click
 * handler runs. Delete and retire remove their nodes from the tree instead of rebuilding it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Forms;

namespace CALDARIO.LifeCheck.Forms
{
    public class FormPartReport : ShadedForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Checked is bound to the SessionComponentReportHideEmpty setting with OnPropertyChanged,
        /// so each toggle is written to that setting at once. It switches RefreshDisplay between
        /// the two sets on the next Update.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbShowNotUsed;
        private Infragistics.Win.Misc.UltraButton bnUpdate;
        private Infragistics.Win.Misc.UltraLabel lblTemplate;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboChassisTemplate;
        /// <summary>
        /// InitializeComponent sets this tree to grid view, single selection and descending sort.
        /// Each root node has cells keyed PartNumber, Description and Type.
        /// </summary>
        private Infragistics.Win.UltraWinTree.UltraTree tvParts;
        /// <summary>
        /// DialogResult is OK, so when the form is shown with ShowDialog this button closes it.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton bnOK;
        private Infragistics.Win.Misc.UltraButton bnExport;
        private ContextMenuStrip cmsOptions;
        private ToolStripMenuItem tsmiRetirePart;
        private ToolStripMenuItem tsmiDeletePart;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmiProperties;

        public FormPartReport() {
            InitializeComponent();
        }

        private void FormPartReport_Load(object sender, EventArgs e) {
            // The designer text is replaced here so the label uses the configured container name.
            lblTemplate.Text = "Select a " + GlobalSettings.Instance.PrimaryContainerName + " Template to Check";
            BuildTemplates templates = BuildTemplates.GetAll(BuildTemplate.TemplateType.CHASSIS, false);
            // The members are set after DataSource, and SelectedIndex is set only after the list
            // is bound.
            comboChassisTemplate.DataSource = templates;
            comboChassisTemplate.DisplayMember = "Name";
            comboChassisTemplate.ValueMember = "Id";
            // With no templates, nothing is selected and RefreshDisplay returns early, so the tree
            // stays empty.
            if (templates.Count != 0) {
                string defaultSelection = Properties.Settings.Default.LastSelectedChassisTemplate;
                if (string.IsNullOrEmpty(defaultSelection)) {
                    // An empty saved name falls back to the first template.
                    comboChassisTemplate.SelectedIndex = 0;
                } else {
                    // FindStringExact matches on the display text (Name) and returns -1 when the
                    // saved name is no longer in the list. In that case the first template is
                    // selected instead.
                    comboChassisTemplate.SelectedIndex = comboChassisTemplate.FindStringExact(defaultSelection) == -1 ? 0 : comboChassisTemplate.FindStringExact(defaultSelection);
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree from scratch for the selected template. For example, with parts 1, 2
        /// and 3 and template ids {2}, the unchecked box shows only part 2, and the checked box
        /// shows parts 1 and 3.
        /// </summary>
        private void RefreshDisplay() {
            if (comboChassisTemplate.SelectedItem == null) {
                return;
            }
            // The combo is bound to the BuildTemplates list, so ListObject is the BuildTemplate
            // behind the selected row.
            BuildTemplate selectedBT = (BuildTemplate)comboChassisTemplate.SelectedItem.ListObject;
            // The same list is passed to FindPartIdsInTemplate, so class lookups, including those
            // in child templates, use this one load.
            PartList allParts = PartList.GetAll(false);
            List<int> templatePartIds = FindPartIdsInTemplate(selectedBT, allParts);
            PartList parts = new PartList();
            foreach (Part p in allParts) {
                // Exactly one of the two sets is shown. When checked, it is parts outside the
                // template; otherwise, parts inside it.
                if ((cbShowNotUsed.Checked && !templatePartIds.Contains(p.ID)) ||
                    (!cbShowNotUsed.Checked && templatePartIds.Contains(p.ID))) {
                    parts.Add(p);
                }
            }
            using (new WaitCursor()) {
                try {
                    // EndUpdate sits in finally so the tree resumes painting even if filling a
                    // node throws.
                    tvParts.BeginUpdate();
                    // Clearing first keeps repeated Update clicks from adding duplicate rows.
                    tvParts.Nodes.Clear();
                    foreach (Part p in parts) {
                        Infragistics.Win.UltraWinTree.UltraTreeNode aNode = tvParts.Nodes.Add();
                        // These keys must match the column Keys set in InitializeComponent. The
                        // hidden PartClass and MfrPartNumber columns are not filled here.
                        aNode.Cells["PartNumber"].Value = p.PartNumber;
                        aNode.Cells["Description"].Value = p.Description;
                        aNode.Cells["Type"].Value = Part.PartTypeToStringShort(p.PartType);
                        // The menu handlers read the Part back from Tag.
                        aNode.Tag = p;
                    }
                }
                catch (Exception exc) {
                    // Nodes added before the exception stay in the tree.
                    MessageBox.Show(exc.Message);
                }
                finally {
                    tvParts.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Collects the ids of every part a template uses. Parts named directly count, as do parts
        /// whose class is named, plus the contents of any child template such a class member points
        /// to. Ids can appear more than once; callers only use Contains.
        /// </summary>
        private List<int> FindPartIdsInTemplate(BuildTemplate template, PartList allParts) {
            List<int> partIds = new List<int>();
            foreach (BuildTemplatePart ctp in template.GetBuildTemplateParts()) {
                // A zero PartId means the entry names a part class instead. If both ids are zero,
                // the entry adds nothing.
                if (ctp.PartId != 0) {
                    // Part is directly on this Chassis Template
                    partIds.Add(ctp.PartId);
                }
                else if (ctp.PartClassId != 0) {
                    // Part Class is on this Chassis Template, get matching Parts
                    List<Part> parts = allParts.Where(p => p.PartClassID == ctp.PartClassId).ToList();
                    // Example: the template lists class 5, whose parts are 10 and 11, and part 11
                    // has child template 7, which lists part 20 directly. This gives [10, 11, 20].
                    foreach (Part p in parts) {
                        partIds.Add(p.ID);
                        // Does this part have a child Template? If so, recurse use it to find more parts
                        if (p.BuildTemplateId != 0) {
                            // Only parts reached through a class are followed into child
                            // templates; parts named directly are not. A null result from Get adds
                            // nothing.
                            BuildTemplate cbt = BuildTemplate.Get(p.BuildTemplateId);
                            if (cbt != null) {
                                partIds.AddRange(FindPartIdsInTemplate(cbt, allParts));
                            }
                        }
                    }
                }
            }
            return partIds;
        }

        private void bnUpdate_Click(object sender, EventArgs e) {
            RefreshDisplay();
        }

        private void bnExport_Click(object sender, EventArgs e) {
            // A new grid is passed to the exporter for its own use. It is never shown on the form.
            Infragistics.Win.UltraWinGrid.UltraGrid UltraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            // The export folder, Excel template and template row come from user settings.
            UltraWinTreeExporter UltraWinTreeExporter = new UltraWinTreeExporter();

            // The success message appears only when ExportTree returns true.
            if (UltraWinTreeExporter.ExportTree("LifeCheck",
                tvParts,
                UltraGrid,
                UltraWinTreeExporter.EXPORTTYE.xls,
                Properties.Settings.Default.ExportFolder,
                "partsreport.xlsx",
                "LifeCheck Parts Report",
                Properties.Settings.Default.exportexceltemplate,
                Properties.Settings.Default.exportexceltemplaterow,
                0,
                true,
                true,
                false))
                MessageBox.Show("Data successfully exported", "Success");
        }

        /// <summary>
        /// Right-clicking does not change the selection by itself. The node under the pointer is
        /// selected first so the menu acts on that node.
        /// </summary>
        private void cmsOptions_Opening(object sender, CancelEventArgs e) {
            //Select the Node under the cursor...
            Point p = Control.MousePosition;
            // MousePosition is in screen coordinates, so it is converted to the tree's client
            // space before hit testing.
            Point tp = tvParts.PointToClient(p);
            Infragistics.Win.UltraWinTree.UltraTreeNode node = tvParts.GetNodeFromPoint(tp);
            // When no node is under the pointer, the earlier selection stays and the menu acts on
            // it.
            if (node != null)
                node.Selected = true;

            //Enable/Disable Options
            tsmiRetirePart.Enabled = !GlobalSettings.Instance.DetachedMode && !GlobalSettings.Instance.DepartmentsAreDetached;

            // Read-only users never see Retire, and Properties stays available to them.
            if (GlobalSettings.Instance.LoggedInUser.IsReadOnly) {
                //Read-Only user - no options
                tsmiRetirePart.Visible = false;
                // Delete is also hidden for read-only users by the last statement of this method.
                tsmiProperties.Enabled = true;
            }
            else {
                // Delete and Properties act on one part, so they are enabled only for a single
                // selection. Retire loops over the whole selection.
                switch (tvParts.SelectedNodes.Count) {
                    // Retire uses the same enabled rule in both branches, so only Delete and
                    // Properties depend on the count.
                    case 1: {
                            //Single Part selected
                            tsmiRetirePart.Enabled = !GlobalSettings.Instance.DetachedMode && !GlobalSettings.Instance.DepartmentsAreDetached;
                            tsmiDeletePart.Enabled = true;
                            tsmiProperties.Enabled = true;
                        }
                        break;

                    // This also covers an empty selection, where the Retire handler returns at
                    // once.
                    default: {
                            //None or multiple Parts selected
                            tsmiRetirePart.Enabled = !GlobalSettings.Instance.DetachedMode && !GlobalSettings.Instance.DepartmentsAreDetached;
                            tsmiDeletePart.Enabled = false;
                            tsmiProperties.Enabled = false;
                        }
                        break;
                }
            }
            //Options - Commands
            tsmiDeletePart.Visible = !GlobalSettings.Instance.LoggedInUser.IsReadOnly && GlobalSettings.Instance.LoggedInUser.CanDeleteFaults;
        }

        /// <summary>
        /// Deletes only the first selected part, after the Part's own check and a confirmation.
        /// </summary>
        private void tsmiDeletePart_Click(object sender, EventArgs e) {
            if (tvParts.SelectedNodes.Count == 0)
                return;
            Infragistics.Win.UltraWinTree.UltraTreeNode node = tvParts.SelectedNodes[0];
            // Nodes without a Part in Tag are ignored.
            if (!(node.Tag is Part))
                return;
            // UserDeletable fills failReason through ref when it refuses, and that text is shown
            // as the error.
            string failReason = "";
            Part p = (Part)node.Tag;
            if (!p.UserDeletable(ref failReason)) {
                MessageBox.Show(failReason, "Delete Error");
                return;
            }
            // The default button is No (Button2), so pressing Enter does not delete.
            if (MessageBox.Show("Warning: Deleting a Part is an irreversible action and will also result in deletion of ALL instances of this Part (All Components) and associated history and check value records\n\nAre you sure that you want to continue?", Properties.Resources.ConfirmDelete,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                p.Delete();
                // The node is removed only after the part has been deleted.
                tvParts.Nodes.Remove(node);
            }
        }

        /// <summary>
        /// Retires or re-activates the selected parts, then removes their nodes, because they no
        /// longer match the report as it was built.
        /// </summary>
        private void tsmiRetirePart_Click(object sender, EventArgs e) {
            if (tvParts.SelectedNodes.Count == 0)
                return;
            // The first selected node decides the direction for the whole selection. A retired
            // part means every selected part is re-activated with Retire(false); otherwise all are
            // retired.
            if (((Part)tvParts.SelectedNodes[0].Tag).IsRetired != false) {
                // Tag is cast without a check, so every selected node must hold a Part.
                foreach (Infragistics.Win.UltraWinTree.UltraTreeNode selnode in tvParts.SelectedNodes) {
                    Part part = (Part)selnode.Tag;
                    part.Retire(false);
                    // The component list is reset after the state change so later reads reflect
                    // the re-activated part.
                    part.ResetComponentList();
                }
                // Nodes are removed in a separate pass, after every selected part has been
                // updated.
                foreach (Infragistics.Win.UltraWinTree.UltraTreeNode selnode in tvParts.SelectedNodes.Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>().ToArray())
                    tvParts.Nodes.Remove(selnode);
                MessageBox.Show("Part(s) Re-activated", Properties.Resources.Success);
            }
            else {
                // Parts without components are retired directly, with no dialog.
                foreach (Infragistics.Win.UltraWinTree.UltraTreeNode selnode in tvParts.SelectedNodes) {
                    Part part = (Part)selnode.Tag;
                    if (part.ComponentCount != 0) {
                        // Only parts that still have components need the retire dialog. Cancelling
                        // stops the loop, and parts handled before it stay retired.
                        FormRetirePart formRetirePart = new FormRetirePart(part);
                        // Cancel also skips node removal and the message, so parts already retired
                        // stay listed until the next Update.
                        if (formRetirePart.ShowDialog() == DialogResult.Cancel)
                            return;
                        // The component list is reset after retiring, before the components are
                        // deleted or moved. Those steps then work on the list as read after the
                        // retire.
                        part.Retire(true);
                        part.ResetComponentList();
                        // The dialog's choice decides whether the components are deleted or
                        // relocated. It applies to this part only.
                        if (formRetirePart.DeleteComponents)
                            part.DeleteAllComponents();
                        else {
                            // Each component is moved to the location chosen in the dialog.
                            foreach (Component component in part.Components)
                                component.Move(formRetirePart.RelocateLocation, null, false);
                        }
                    }
                    else
                        part.Retire(true);
                    // The list is reset again for every part, after any delete or move, so it
                    // reflects the final state.
                    part.ResetComponentList();
                }
                // The selection is copied to an array first, because removing nodes can change the
                // selected collection while it is being enumerated.
                foreach (Infragistics.Win.UltraWinTree.UltraTreeNode selnode in tvParts.SelectedNodes.Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>().ToArray())
                    tvParts.Nodes.Remove(selnode);
                MessageBox.Show("Part(s) retired.  They can be re-activated from the Parts View", Properties.Resources.Success);
            }
        }

        /// <summary>
        /// Properties opens for the first selected part only.
        /// </summary>
        private void tsmiProperties_Click(object sender, EventArgs e) {
            if (tvParts.SelectedNodes.Count == 0)
                return;
            // Tag is cast without a check, like in the retire handler.
            FormPartProperties formPartsProperties = new FormPartProperties((Part)tvParts.SelectedNodes[0].Tag);
            // The tree is not refreshed after the dialog closes, so edits show only after the next
            // Update.
            formPartsProperties.ShowDialog();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup: creates the controls, the tree's column set and selection
        /// settings, the context menu, and the event wiring for Load, the buttons and the menu
        /// items.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn5 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn6 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn7 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn8 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn1 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.Override ultraTreeOverride1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPartReport));
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.cbShowNotUsed = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.bnUpdate = new Infragistics.Win.Misc.UltraButton();
            this.lblTemplate = new Infragistics.Win.Misc.UltraLabel();
            this.comboChassisTemplate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tvParts = new Infragistics.Win.UltraWinTree.UltraTree();
            this.bnOK = new Infragistics.Win.Misc.UltraButton();
            this.bnExport = new Infragistics.Win.Misc.UltraButton();
            this.cmsOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiRetirePart = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeletePart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiProperties = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNotUsed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboChassisTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvParts)).BeginInit();
            this.cmsOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbShowNotUsed
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.cbShowNotUsed.Appearance = appearance2;
            this.cbShowNotUsed.BackColor = System.Drawing.Color.Transparent;
            this.cbShowNotUsed.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbShowNotUsed.Checked = global::CALDARIO.LifeCheck.Properties.Settings.Default.SessionComponentReportHideEmpty;
            this.cbShowNotUsed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowNotUsed.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CALDARIO.LifeCheck.Properties.Settings.Default, "SessionComponentReportHideEmpty", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbShowNotUsed.Location = new System.Drawing.Point(12, 71);
            this.cbShowNotUsed.Name = "cbShowNotUsed";
            this.cbShowNotUsed.Size = new System.Drawing.Size(366, 20);
            this.cbShowNotUsed.TabIndex = 62;
            this.cbShowNotUsed.Text = "Show those Parts which are NOT referenced by this Template";
            // 
            // bnUpdate
            // 
            appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.Refresh;
            this.bnUpdate.Appearance = appearance3;
            this.bnUpdate.Location = new System.Drawing.Point(395, 40);
            this.bnUpdate.Name = "bnUpdate";
            this.bnUpdate.Size = new System.Drawing.Size(85, 30);
            this.bnUpdate.TabIndex = 61;
            this.bnUpdate.Text = "&Update";
            this.bnUpdate.Click += new System.EventHandler(this.bnUpdate_Click);
            // 
            // lblTemplate
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.lblTemplate.Appearance = appearance4;
            this.lblTemplate.AutoSize = true;
            this.lblTemplate.Location = new System.Drawing.Point(12, 19);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.Size = new System.Drawing.Size(201, 14);
            this.lblTemplate.TabIndex = 60;
            this.lblTemplate.Text = "Select a Chassis Template to Compare";
            // 
            // comboChassisTemplate
            // 
            this.comboChassisTemplate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboChassisTemplate.Location = new System.Drawing.Point(12, 44);
            this.comboChassisTemplate.Name = "comboChassisTemplate";
            this.comboChassisTemplate.Size = new System.Drawing.Size(366, 21);
            this.comboChassisTemplate.TabIndex = 59;
            // 
            // tvParts
            // 
            this.tvParts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvParts.ColumnSettings.AutoFitColumns = Infragistics.Win.UltraWinTree.AutoFitColumns.ResizeAllColumns;
            ultraTreeColumnSet1.AllowSorting = Infragistics.Win.DefaultableBoolean.True;
            ultraTreeNodeColumn5.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            appearance6.Image = global::CALDARIO.LifeCheck.Properties.Resources.part_16;
            ultraTreeNodeColumn5.CellAppearance = appearance6;
            ultraTreeNodeColumn5.DataType = typeof(string);
            ultraTreeNodeColumn5.Key = "PartNumber";
            ultraTreeNodeColumn5.LayoutInfo.PreferredCellSize = new System.Drawing.Size(137, 16);
            ultraTreeNodeColumn5.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(137, 0);
            ultraTreeNodeColumn5.Text = "Part Number";
            ultraTreeNodeColumn6.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn6.DataType = typeof(string);
            ultraTreeNodeColumn6.Key = "Description";
            ultraTreeNodeColumn6.LayoutInfo.PreferredCellSize = new System.Drawing.Size(168, 16);
            ultraTreeNodeColumn6.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(168, 0);
            ultraTreeNodeColumn6.Text = "Description";
            ultraTreeNodeColumn7.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn7.Key = "PartClass";
            ultraTreeNodeColumn7.Text = "Part Class";
            ultraTreeNodeColumn7.Visible = false;
            ultraTreeNodeColumn8.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn8.Key = "MfrPartNumber";
            ultraTreeNodeColumn8.Text = "Mfr Part Number";
            ultraTreeNodeColumn8.Visible = false;
            ultraTreeNodeColumn1.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn1.Key = "Type";
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn5);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn6);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn7);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn8);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
            this.tvParts.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
            this.tvParts.ContextMenuStrip = this.cmsOptions;
            this.tvParts.HideSelection = false;
            this.tvParts.Location = new System.Drawing.Point(12, 114);
            this.tvParts.Name = "tvParts";
            appearance9.Image = global::CALDARIO.LifeCheck.Properties.Resources.part_16;
            ultraTreeOverride1.NodeAppearance = appearance9;
            ultraTreeOverride1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            ultraTreeOverride1.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Never;
            ultraTreeOverride1.Sort = Infragistics.Win.UltraWinTree.SortType.Descending;
            this.tvParts.Override = ultraTreeOverride1;
            this.tvParts.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.tvParts.Size = new System.Drawing.Size(605, 378);
            this.tvParts.TabIndex = 63;
            this.tvParts.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Grid;
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance11.Image = ((object)(resources.GetObject("appearance6.Image")));
            this.bnOK.Appearance = appearance11;
            this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOK.Location = new System.Drawing.Point(527, 512);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(90, 28);
            this.bnOK.TabIndex = 64;
            this.bnOK.Text = "Close";
            // 
            // bnExport
            // 
            this.bnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance12.Image = global::CALDARIO.LifeCheck.Properties.Resources.export_16;
            this.bnExport.Appearance = appearance12;
            this.bnExport.Location = new System.Drawing.Point(12, 512);
            this.bnExport.Name = "bnExport";
            this.bnExport.Size = new System.Drawing.Size(90, 28);
            this.bnExport.TabIndex = 65;
            this.bnExport.Text = "&Export...";
            this.bnExport.Click += new System.EventHandler(this.bnExport_Click);
            // 
            // cmsOptions
            // 
            this.cmsOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRetirePart,
            this.tsmiDeletePart,
            this.toolStripSeparator1,
            this.tsmiProperties});
            this.cmsOptions.Name = "cmsOptions";
            this.cmsOptions.Size = new System.Drawing.Size(181, 98);
            this.cmsOptions.Text = "&Export...";
            this.cmsOptions.Opening += new System.ComponentModel.CancelEventHandler(this.cmsOptions_Opening);
            // 
            // tsmiRetirePart
            // 
            this.tsmiRetirePart.Name = "tsmiRetirePart";
            this.tsmiRetirePart.Size = new System.Drawing.Size(180, 22);
            this.tsmiRetirePart.Text = "&Retire Part(s)...";
            this.tsmiRetirePart.Click += new System.EventHandler(this.tsmiRetirePart_Click);
            // 
            // tsmiDeletePart
            // 
            this.tsmiDeletePart.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.tsmiDeletePart.Name = "tsmiDeletePart";
            this.tsmiDeletePart.Size = new System.Drawing.Size(180, 22);
            this.tsmiDeletePart.Text = "&Delete...";
            this.tsmiDeletePart.Click += new System.EventHandler(this.tsmiDeletePart_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // tsmiProperties
            // 
            this.tsmiProperties.Image = global::CALDARIO.LifeCheck.Properties.Resources.properties_32;
            this.tsmiProperties.Name = "tsmiProperties";
            this.tsmiProperties.Size = new System.Drawing.Size(180, 22);
            this.tsmiProperties.Text = "&Properties";
            this.tsmiProperties.Click += new System.EventHandler(this.tsmiProperties_Click);
            // 
            // FormPartReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(631, 552);
            this.Controls.Add(this.bnExport);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.tvParts);
            this.Controls.Add(this.cbShowNotUsed);
            this.Controls.Add(this.bnUpdate);
            this.Controls.Add(this.lblTemplate);
            this.Controls.Add(this.comboChassisTemplate);
            this.Name = "FormPartReport";
            this.Text = "Part Report";
            this.Load += new System.EventHandler(this.FormPartReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNotUsed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboChassisTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvParts)).EndInit();
            this.cmsOptions.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
