using System.Drawing;
using System.Windows.Forms;

namespace CALDARIO.Common
{
    /// <summary>
    /// A page of a WizardForm, with a white header holding a title, a subtitle and a picture above
    /// a separator. A page takes part in the navigation by overriding OnSetActive and
    /// OnWizardNext.
    /// </summary>
    public class InteriorWizardPage : UserControl
    {
        protected Label _titleLabel;
        protected Label _subtitleLabel;
        protected Panel _headerPanel;
        protected PictureBox _headerPicture;
        protected Label _headerSeparator;

        public InteriorWizardPage()
        {
            Size = new Size(540, 367);
            _titleLabel = new Label { Location = new Point(12, 8), Size = new Size(460, 18), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, BackColor = Color.White, Font = new Font(Font, FontStyle.Bold) };
            _subtitleLabel = new Label { Location = new Point(24, 28), Size = new Size(448, 28), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, BackColor = Color.White };
            _headerPicture = new PictureBox { Location = new Point(479, 2), Size = new Size(54, 54), SizeMode = PictureBoxSizeMode.CenterImage, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            _headerPanel = new Panel { Location = new Point(0, 0), Size = new Size(540, 58), BackColor = Color.White, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            _headerSeparator = new Label { Location = new Point(0, 58), Size = new Size(540, 2), BorderStyle = BorderStyle.Fixed3D, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            _headerPanel.Controls.Add(_headerPicture);
            Controls.AddRange(new Control[] { _titleLabel, _subtitleLabel, _headerSeparator, _headerPanel });
        }

        /// <summary>
        /// The wizard holding the page.
        /// </summary>
        protected WizardForm Wizard
        {
            get { return Parent as WizardForm; }
        }

        /// <summary>
        /// Called when the page is about to show; returning false passes it over. The default
        /// enables Next, Back after the first page, and Finish on the last.
        /// </summary>
        protected internal virtual bool OnSetActive()
        {
            Wizard.SetWizardButtons(Wizard.DefaultButtons(this));
            return true;
        }

        /// <summary>
        /// Called on Next; returns the name of the page to go to, null for the next one, or
        /// WizardForm.NoPageChange to stay.
        /// </summary>
        protected internal virtual string OnWizardNext()
        {
            return null;
        }
    }
}
