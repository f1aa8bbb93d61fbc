using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// First page of the detach wizard: tells what detaching does before anything is changed.
    /// </summary>
    public class FormDetachWizardStart : InteriorWizardPage
    {
        private Label lblInfo;

        public FormDetachWizardStart()
        {
            InitializeComponent();
        }

        protected override bool OnSetActive()
        {
            if (!base.OnSetActive())
                return false;
            _titleLabel.Text = "Detach Department";
            _subtitleLabel.Text = "Work away from the factory database";
            lblInfo.Text = "This wizard copies your department (" + GlobalSettings.Instance.LoggedInDepartment.Name + "), its " +
                GlobalSettings.Instance.PrimaryContainerName + "'s and their components into a separate database, so that you can keep working " +
                "without a connection to the factory database. The factory database marks the department as detached until you re-attach it.\n\n" +
                "Make sure that you have a recent backup of the factory database, then click Next.";
            Wizard.SetWizardButtons(WizardButton.Next);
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
            this.Name = "FormDetachWizardStart";
            this.ResumeLayout(false);
        }
    }
}
