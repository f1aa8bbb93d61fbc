using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Last page of the detach wizard: Finish closes it with OK, and LifeCheck restarts on the
    /// detached database.
    /// </summary>
    public class FormDetachWizardEnd : InteriorWizardPage
    {
        private Label lblInfo;

        public FormDetachWizardEnd()
        {
            InitializeComponent();
        }

        protected override bool OnSetActive()
        {
            if (!base.OnSetActive())
                return false;
            _titleLabel.Text = "Detach Complete";
            _subtitleLabel.Text = "LifeCheck will now restart";
            lblInfo.Text = "Your department now works on the detached database " + ((FormDetachWizard)ParentForm).DatabaseName + " on " +
                ((FormDetachWizard)ParentForm).DatabaseServer + ".\n\nClick Finish to restart LifeCheck.";
            Wizard.SetWizardButtons(WizardButton.Finish);
            return true;
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.SuspendLayout();
            this._headerPicture.Image = global::CALDARIO.LifeCheck.Properties.Resources.detach_database_48;
            this.lblInfo.Location = new Point(23, 88);
            this.lblInfo.Size = new Size(500, 200);
            this.Controls.Add(this.lblInfo);
            this.Name = "FormDetachWizardEnd";
            this.ResumeLayout(false);
        }
    }
}
