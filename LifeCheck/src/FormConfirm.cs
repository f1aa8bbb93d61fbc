using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// A last confirmation before something that cannot be undone: OK is only accepted with the
    /// box ticked, and Confirmed tells whether it was.
    /// </summary>
    public class FormConfirm : EditDialog
    {
        private readonly CheckBox cbConfirm;

        public bool Confirmed { get; private set; }

        public FormConfirm(string title, string message, bool confirmed, bool okIsDefault)
        {
            Text = title;
            AddField(null, new Label { Text = message }, 40);
            cbConfirm = AddField(null, new CheckBox { Text = "I confirm", Checked = confirmed });
            if (!okIsDefault)
                AcceptButton = null;
        }

        protected override bool Save()
        {
            if (!cbConfirm.Checked)
                return Fail("Tick the box to confirm, or click Cancel.");
            Confirmed = true;
            return true;
        }
    }
}
