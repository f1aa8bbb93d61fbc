using System;
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Base of the small property dialogs: a column of labelled fields over OK and Cancel. OK
    /// closes the dialog only when Save accepts the values.
    /// </summary>
    public class EditDialog : ShadedForm
    {
        private const int LabelWidth = 140;
        private const int FieldWidth = 260;
        private int _nextTop = 12;
        protected readonly Button bnOk = new Button();
        protected readonly Button bnCancel = new Button();

        public EditDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            bnOk.Text = "OK";
            bnOk.Size = new Size(80, 26);
            bnOk.Click += bnOk_Click;
            bnCancel.Text = "Cancel";
            bnCancel.Size = new Size(80, 26);
            bnCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = bnOk;
            CancelButton = bnCancel;
            Controls.Add(bnOk);
            Controls.Add(bnCancel);
            LayoutButtons();
        }

        /// <summary>
        /// Adds a labelled field below the previous one and returns it.
        /// </summary>
        protected T AddField<T>(string label, T field, int height = 0) where T : Control
        {
            if (label != null)
                Controls.Add(new Label { Text = label, Location = new Point(12, _nextTop + 3), Size = new Size(LabelWidth, 20) });
            field.Location = new Point(label == null ? 12 : 18 + LabelWidth, _nextTop);
            field.Width = label == null ? LabelWidth + 6 + FieldWidth : FieldWidth;
            if (height > 0)
                field.Height = height;
            Controls.Add(field);
            _nextTop += Math.Max(field.Height, 20) + 8;
            LayoutButtons();
            return field;
        }

        private void LayoutButtons()
        {
            ClientSize = new Size(30 + LabelWidth + FieldWidth, _nextTop + 42);
            bnCancel.Location = new Point(ClientSize.Width - 92, _nextTop + 6);
            bnOk.Location = new Point(ClientSize.Width - 178, _nextTop + 6);
        }

        /// <summary>
        /// Checks and stores the values; returning false keeps the dialog open.
        /// </summary>
        protected virtual bool Save()
        {
            return true;
        }

        protected bool Fail(string message)
        {
            MessageBox.Show(this, message, Text);
            return false;
        }

        private void bnOk_Click(object sender, EventArgs e)
        {
            if (!Save())
                return;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
