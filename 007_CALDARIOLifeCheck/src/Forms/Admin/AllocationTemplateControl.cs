using System;
using System.Drawing;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck.Forms.Admin
{
    /// <summary>
    /// The Allocations Setup panel: chooses which chassis templates are used for allocations.
    /// </summary>
    public class AllocationTemplateControl : LifeCheckMainPanel
    {
        private Label lblInfo;
        private CheckedListBox clbTemplates;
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
            _loading = false;
        }

        private void clbTemplates_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_loading)
                return;
            BuildTemplate template = (BuildTemplate)clbTemplates.Items[e.Index];
            template.SetIsAllocationTemplate(e.NewValue == CheckState.Checked);
            template.Update();
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.clbTemplates = new CheckedListBox();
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
            this.Controls.AddRange(new Control[] { this.lblInfo, this.clbTemplates });
            this.Dock = DockStyle.Fill;
            this.Size = new Size(1000, 600);
            this.ResumeLayout(false);
        }
    }
}
