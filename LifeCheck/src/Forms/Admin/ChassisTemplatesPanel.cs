/*
 * Lists the chassis build templates on the left and the parts of the selected one on the right,
 * with buttons that act on that selection. RefreshPanel reloads the list from BuildTemplates and
 * keeps the same template selected. Every action that changes templates ends by calling it, while
 * adding parts only redraws the parts through DisplayParts. The list's SelectedIndexChanged also
 * runs DisplayParts, which enables the selection buttons only while a template is selected. This
 * is why their handlers read SelectedTemplate without a null check.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck.Forms.Admin
{
    /// <summary>
    /// The Container Templates panel: lists the chassis build templates with their parts, adds
    /// parts to them, and adds, copies, retires, deletes and exports them.
    /// </summary>
    public class ChassisTemplatesPanel : LifeCheckMainPanel
    {
        private ListBox lbTemplates;
        private CheckBox cbShowRetired;
        private ListView lvParts;
        private Button bnNew;
        private Button bnCopy;
        private Button bnRetire;
        private Button bnDelete;
        private Button bnExport;
        private Button bnAddParts;

        /// <summary>
        /// Null when nothing is selected, including when the list is empty.
        /// </summary>
        private BuildTemplate SelectedTemplate => lbTemplates.SelectedItem as BuildTemplate;

        public ChassisTemplatesPanel()
        {
            InitializeComponent();
        }

        public override void OnPanelOpening()
        {
            base.OnPanelOpening();
            RefreshPanel();
        }

        public override void RefreshPanel()
        {
            // Taken before Clear, because clearing drops the selection.
            BuildTemplate selected = SelectedTemplate;
            lbTemplates.Items.Clear();
            foreach (BuildTemplate template in BuildTemplates.GetAll(BuildTemplate.TemplateType.Chassis, cbShowRetired.Checked))
                lbTemplates.Items.Add(template);
            if (lbTemplates.Items.Count > 0)
            {
                int index = -1;
                // Items are matched by Id rather than by reference, because the list now holds the
                // objects just read. If the old template is gone, for example deleted, or retired
                // while retired ones are hidden, index stays -1 and the first item is chosen.
                for (int i = 0; selected != null && i < lbTemplates.Items.Count; i++)
                    if (((BuildTemplate)lbTemplates.Items[i]).Id == selected.Id)
                        index = i;
                lbTemplates.SelectedIndex = index < 0 ? 0 : index;
            }
            // Setting SelectedIndex has already shown the parts. This call also covers an empty
            // list, where no index is set and the buttons must be disabled.
            DisplayParts();
        }

        private void DisplayParts()
        {
            BuildTemplate template = SelectedTemplate;
            // New is left out, so a template can still be created when none exist.
            bnCopy.Enabled = bnRetire.Enabled = bnDelete.Enabled = bnExport.Enabled = bnAddParts.Enabled = template != null;
            lvParts.Items.Clear();
            if (template == null)
                return;
            // One button both retires and reinstates, so its caption follows the template's
            // current state.
            bnRetire.Text = template.Retired ? "Reinstate" : "Retire";
            foreach (BuildTemplatePart part in template.GetBuildTemplateParts())
                lvParts.Items.Add(new ListViewItem(new[] { part.PartName, part.PartDescription, part.Count.ToString(), part.Optional ? "Yes" : "", part.Comment }));
        }

        private void bnNew_Click(object sender, EventArgs e)
        {
            FormSingleInput input = new FormSingleInput("New Template", "Template Name : ", "", BuildTemplates.GetAll(BuildTemplate.TemplateType.Chassis).GetNames());
            // A cancelled dialog, or a name that is blank after trimming, creates nothing.
            if (input.ShowDialog(this) != DialogResult.OK || input.InputValue.Trim() == "")
                return;
            new BuildTemplate("", input.InputValue.Trim(), BuildTemplate.TemplateType.Chassis).Add();
            RefreshPanel();
        }

        private void bnCopy_Click(object sender, EventArgs e)
        {
            // The suggested name is the current name plus " (copy)", so "Std" becomes "Std
            // (copy)". The existing chassis names are passed to the dialog, as for New.
            FormSingleInput input = new FormSingleInput("Copy Template", "New Template Name : ", SelectedTemplate.Name + " (copy)", BuildTemplates.GetAll(BuildTemplate.TemplateType.Chassis).GetNames());
            if (input.ShowDialog(this) != DialogResult.OK || input.InputValue.Trim() == "")
                return;
            using (new WaitCursor())
                SelectedTemplate.CopyTemplate(input.InputValue.Trim());
            RefreshPanel();
        }

        /// <summary>
        /// Adds the parts chosen by part number to the top level of the template, one of each; a
        /// number that is not on file is reported and skipped.
        /// </summary>
        private void bnAddParts_Click(object sender, EventArgs e)
        {
            FormSelectParts select = new FormSelectParts(null);
            if (select.ShowDialog(this) != DialogResult.OK)
                return;
            foreach (string partNumber in select.PartsSelected)
            {
                Part part = Part.FindByName(partNumber);
                if (part == null)
                    MessageBox.Show(this, "The part '" + partNumber + "' is not on file.", "Add Parts");
                else
                    new BuildTemplatePart { BuildTemplateId = SelectedTemplate.Id, PartId = part.ID }.Add();
            }
            // Only the parts are redrawn, so the template list and its selection stay as they
            // were.
            DisplayParts();
        }

        private void bnRetire_Click(object sender, EventArgs e)
        {
            // With retired templates hidden, retiring removes this template from the list and the
            // first remaining one becomes selected.
            SelectedTemplate.Retire(!SelectedTemplate.Retired);
            RefreshPanel();
        }

        private void bnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Delete the template '" + SelectedTemplate.FullName + "'?", "Confirm Delete", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            SelectedTemplate.Delete();
            RefreshPanel();
        }

        private void bnExport_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = "Template Files|*.xml", FileName = SelectedTemplate.Name + ".xml" })
            {
                // Export reports failure by returning false. Cancelling the file dialog skips the
                // export entirely.
                if (dlg.ShowDialog(this) == DialogResult.OK && !SelectedTemplate.Export(dlg.FileName))
                    MessageBox.Show(this, "The template could not be exported to " + dlg.FileName, "Export");
            }
        }

        /// <summary>
        /// The six action buttons sit in one row, 86 pixels apart from x = 8, so the last one, Add
        /// Parts, starts at 8 + 5 × 86 = 438.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbTemplates = new ListBox();
            this.cbShowRetired = new CheckBox();
            this.lvParts = new ListView();
            this.bnNew = new Button();
            this.bnCopy = new Button();
            this.bnRetire = new Button();
            this.bnDelete = new Button();
            this.bnExport = new Button();
            this.bnAddParts = new Button();
            this.SuspendLayout();
            this.lbTemplates.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lbTemplates.DisplayMember = "FullName";
            this.lbTemplates.Location = new Point(8, 8);
            this.lbTemplates.Size = new Size(280, 520);
            this.lbTemplates.SelectedIndexChanged += (s, e) => DisplayParts();
            this.cbShowRetired.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cbShowRetired.Location = new Point(8, 534);
            this.cbShowRetired.Size = new Size(280, 20);
            this.cbShowRetired.Text = "Show retired templates";
            this.cbShowRetired.CheckedChanged += (s, e) => RefreshPanel();
            this.lvParts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvParts.Columns.Add("Part", 180);
            this.lvParts.Columns.Add("Description", 260);
            this.lvParts.Columns.Add("Count", 60);
            this.lvParts.Columns.Add("Optional", 70);
            this.lvParts.Columns.Add("Comment", 180);
            this.lvParts.Location = new Point(296, 8);
            this.lvParts.Size = new Size(696, 546);
            this.lvParts.View = View.Details;
            Button[] buttons = { this.bnNew, this.bnCopy, this.bnRetire, this.bnDelete, this.bnExport, this.bnAddParts };
            string[] texts = { "New...", "Copy...", "Retire", "Delete", "Export...", "Add Parts..." };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                buttons[i].Location = new Point(8 + i * 86, 562);
                buttons[i].Size = new Size(82, 28);
                buttons[i].Text = texts[i];
            }
            this.bnNew.Click += new EventHandler(this.bnNew_Click);
            this.bnCopy.Click += new EventHandler(this.bnCopy_Click);
            this.bnRetire.Click += new EventHandler(this.bnRetire_Click);
            this.bnDelete.Click += new EventHandler(this.bnDelete_Click);
            this.bnExport.Click += new EventHandler(this.bnExport_Click);
            this.bnAddParts.Click += new EventHandler(this.bnAddParts_Click);
            this.Controls.AddRange(new Control[] { this.lbTemplates, this.cbShowRetired, this.lvParts, this.bnNew, this.bnCopy, this.bnRetire, this.bnDelete, this.bnExport, this.bnAddParts });
            this.Dock = DockStyle.Fill;
            this.Size = new Size(1000, 600);
            this.ResumeLayout(false);
        }
    }
}
