/*
 * Lists every chassis build template in a checked list, where a tick marks an allocation template,
 * and lists the allocation statuses beside it. Each tick or untick is written straight back to
 * that template through Update. Adding or editing a status opens FormAllocationStatus, and the
 * panel reloads after OK. RefreshPanel is the only reload path, and _loading keeps that reload
 * from being saved back as though the user had made the changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck.Forms.Admin
{
    /// <summary>
    /// The Allocations Setup panel: chooses which chassis templates are used for allocations, and
    /// adds and edits the allocation statuses (FormAllocationStatus) that the allocations grid offers.
    /// </summary>
    public class AllocationTemplateControl : LifeCheckMainPanel
    {
        private Label lblInfo;
        private CheckedListBox clbTemplates;
        private Label lblStatuses;
        private ListBox lbStatuses;
        private Button bnAddStatus;
        private Button bnEditStatus;
        /// <summary>
        /// True only while RefreshPanel fills the lists; clbTemplates_ItemCheck returns at once
        /// while it is set.
        /// </summary>
        private bool _loading;

        public AllocationTemplateControl()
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
            _loading = true;
            clbTemplates.Items.Clear();
            foreach (BuildTemplate template in BuildTemplates.GetAll(BuildTemplate.TemplateType.Chassis))
                clbTemplates.Items.Add(template, template.IsAllocationTemplate);
            lbStatuses.DataSource = AllocationStatuses.GetAll();
            _loading = false;
        }

        private void bnAddStatus_Click(object sender, EventArgs e)
        {
            if (new FormAllocationStatus(null).ShowDialog() == DialogResult.OK)
                RefreshPanel();
        }

        private void bnEditStatus_Click(object sender, EventArgs e)
        {
            // The list's DoubleClick also calls this. With nothing selected the type test fails,
            // so no dialog opens.
            if (lbStatuses.SelectedItem is AllocationStatus status && new FormAllocationStatus(status).ShowDialog() == DialogResult.OK)
                RefreshPanel();
        }

        private void clbTemplates_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_loading)
                return;
            // ItemCheck fires before the check state changes, so e.NewValue, not the list's
            // current state, holds the value to save.
            BuildTemplate template = (BuildTemplate)clbTemplates.Items[e.Index];
            template.SetIsAllocationTemplate(e.NewValue == CheckState.Checked);
            template.Update();
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.clbTemplates = new CheckedListBox();
            this.lblStatuses = new Label();
            this.lbStatuses = new ListBox();
            this.bnAddStatus = new Button();
            this.bnEditStatus = new Button();
            this.SuspendLayout();
            this.lblInfo.Location = new Point(8, 8);
            this.lblInfo.Size = new Size(500, 20);
            this.lblInfo.Text = "Templates used for allocations:";
            this.clbTemplates.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.clbTemplates.CheckOnClick = true;
            this.clbTemplates.DisplayMember = "FullName";
            this.clbTemplates.Location = new Point(8, 32);
            this.clbTemplates.Size = new Size(400, 560);
            this.clbTemplates.ItemCheck += new ItemCheckEventHandler(this.clbTemplates_ItemCheck);
            this.lblStatuses.Location = new Point(430, 8);
            this.lblStatuses.Size = new Size(300, 20);
            this.lblStatuses.Text = "Allocation statuses:";
            this.lbStatuses.DisplayMember = "Name";
            this.lbStatuses.Name = "lbStatuses";
            this.lbStatuses.Location = new Point(430, 32);
            this.lbStatuses.Size = new Size(300, 300);
            this.lbStatuses.DoubleClick += new EventHandler(this.bnEditStatus_Click);
            this.bnAddStatus.Name = "bnAddStatus";
            this.bnAddStatus.Location = new Point(430, 340);
            this.bnAddStatus.Size = new Size(90, 28);
            this.bnAddStatus.Text = "&Add...";
            this.bnAddStatus.Click += new EventHandler(this.bnAddStatus_Click);
            this.bnEditStatus.Name = "bnEditStatus";
            this.bnEditStatus.Location = new Point(526, 340);
            this.bnEditStatus.Size = new Size(90, 28);
            this.bnEditStatus.Text = "&Edit...";
            this.bnEditStatus.Click += new EventHandler(this.bnEditStatus_Click);
            this.Controls.AddRange(new Control[] { this.lblInfo, this.clbTemplates, this.lblStatuses, this.lbStatuses, this.bnAddStatus, this.bnEditStatus });
            this.Dock = DockStyle.Fill;
            this.Size = new Size(1000, 600);
            this.ResumeLayout(false);
        }
    }
}
