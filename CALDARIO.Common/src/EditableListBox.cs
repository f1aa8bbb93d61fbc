using System;
using System.Windows.Forms;

namespace CALDARIO.Common
{
    /// <summary>
    /// A list box whose items are edited in place: double-click or F2 opens an editor over the
    /// item, Enter or leaving it keeps the text and Escape drops it. With AllowNew, Insert adds a
    /// new item to edit; with UniqueValues, a text that another item already holds is refused.
    /// </summary>
    public class EditableListBox : ListBox
    {
        private readonly TextBox _editor = new TextBox { Visible = false, BorderStyle = BorderStyle.FixedSingle };
        private int _editIndex = -1;

        public EditableListBox()
        {
            Controls.Add(_editor);
            _editor.KeyDown += Editor_KeyDown;
            _editor.Leave += (sender, e) => EndEdit(true);
        }

        public bool AllowNew { get; set; }

        public bool UniqueValues { get; set; }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (SelectedIndex >= 0)
                BeginEdit(SelectedIndex);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F2 && SelectedIndex >= 0)
                BeginEdit(SelectedIndex);
            else if (e.KeyCode == Keys.Insert && AllowNew)
                BeginEdit(Items.Add(""));
        }

        private void BeginEdit(int index)
        {
            _editIndex = index;
            _editor.Bounds = GetItemRectangle(index);
            _editor.Text = Convert.ToString(Items[index]);
            _editor.Visible = true;
            _editor.Focus();
            _editor.SelectAll();
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                EndEdit(true);
            else if (e.KeyCode == Keys.Escape)
                EndEdit(false);
        }

        /// <summary>
        /// Keeps or drops the edited text. A new item left empty or refused is removed again.
        /// </summary>
        private void EndEdit(bool keep)
        {
            if (_editIndex < 0)
                return;
            int index = _editIndex;
            _editIndex = -1;
            _editor.Visible = false;

            string text = _editor.Text;
            if (keep && text != "" && !(UniqueValues && IsHeldElsewhere(text, index)))
                Items[index] = text;
            else if (Convert.ToString(Items[index]) == "")
                Items.RemoveAt(index);
            Focus();
        }

        private bool IsHeldElsewhere(string text, int index)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (i != index && Convert.ToString(Items[i]) == text)
                    return true;
            }
            return false;
        }
    }
}
