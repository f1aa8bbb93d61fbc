using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Lists the style files (*.isl) in the styles folder beside the program. StyleSelected is the
    /// chosen file name, or "" for the default look.
    /// </summary>
    public class FormLoadStyle : ShadedForm
    {
        private const string DefaultStyle = "(Default)";
        private ListBox lbStyles;
        private Button bnOk;
        private Button bnCancel;

        public string StyleSelected
        {
            get
            {
                string style = lbStyles.SelectedItem as string;
                return style == null || style == DefaultStyle ? "" : style;
            }
        }

        public FormLoadStyle()
        {
            InitializeComponent();
            lbStyles.Items.Add(DefaultStyle);
            string folder = Path.Combine(Application.StartupPath, "styles");
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*.isl"))
                    lbStyles.Items.Add(Path.GetFileName(file));
            }
            lbStyles.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            this.lbStyles = new ListBox();
            this.bnOk = new Button();
            this.bnCancel = new Button();
            this.SuspendLayout();
            this.lbStyles.Location = new Point(12, 12);
            this.lbStyles.Size = new Size(260, 160);
            this.bnOk.DialogResult = DialogResult.OK;
            this.bnOk.Location = new Point(106, 180);
            this.bnOk.Size = new Size(80, 26);
            this.bnOk.Text = "OK";
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.bnCancel.Location = new Point(192, 180);
            this.bnCancel.Size = new Size(80, 26);
            this.bnCancel.Text = "Cancel";
            this.AcceptButton = this.bnOk;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new Size(284, 218);
            this.Controls.AddRange(new Control[] { this.lbStyles, this.bnOk, this.bnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Load Style";
            this.ResumeLayout(false);
        }
    }
}
