/*
 * Replaces a text box's context menu with one whose items are rebuilt on every right mouse press.
 * When the press lands on a spelling error reported by the Infragistics spell checker, the menu
 * starts with up to five bold suggestions, then Ignore All and Add to Dictionary. Standard Undo,
 * Cut, Copy, Paste, Delete and Select All items always follow, each enabled from the editor's
 * state at that moment. The error found at the press is kept in a field until a menu item is
 * clicked, so the click handlers act on that captured error. Dispose unhooks the mouse handler and
 * releases the menu.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSpellChecker;

namespace CALDARIO.LifeCheck.Code
{
    internal sealed class SpellCheckerContextMenu : IDisposable
    {
        private readonly TextBoxBase _editor;
        private readonly UltraSpellChecker _spellChecker;
        private readonly ContextMenuStrip _menu;

        /// <summary>
        /// Error under the pointer at the last right press, or null when the press hit no error;
        /// each click handler reads it and does nothing when it is null.
        /// </summary>
        private Error _currentError;

        public SpellCheckerContextMenu(TextBoxBase editor, UltraSpellChecker spellChecker)
        {
            _editor = editor ?? throw new ArgumentNullException(nameof(editor));
            _spellChecker = spellChecker ?? throw new ArgumentNullException(nameof(spellChecker));

            _menu = new ContextMenuStrip();
            // The editor shows this strip by itself; this class only refills its items.
            _editor.ContextMenuStrip = _menu;

            // We must rebuild the menu before it opens, because spell state changes
            _editor.MouseDown += Editor_MouseDown;
        }

        void Editor_MouseDown(object sender, MouseEventArgs e)
        {
            // Only handle right-click
            if (e.Button != MouseButtons.Right)
                return;

            // e.Location is relative to the editor, which is the point space passed along with the
            // editor here.
            _currentError = _spellChecker.GetErrorAtPoint(_editor, e.Location);

            BuildContextMenu();
        }

        private void BuildContextMenu()
        {
            // Clearing first stops items from earlier presses piling up, since the same strip is
            // reused.
            _menu.Items.Clear();

            if (_currentError != null)
            {
                AddSpellingSuggestions();

                _menu.Items.Add(new ToolStripSeparator());

                _menu.Items.Add(
                    "Ignore All",
                    null,
                    IgnoreAll_Click);

                _menu.Items.Add(
                    "Add to Dictionary",
                    null,
                    AddToDictionary_Click);

                _menu.Items.Add(new ToolStripSeparator());
            }

            AddStandardEditingItems();
        }

        private void AddSpellingSuggestions()
        {
            // An error with no suggestions gets one disabled placeholder, and Ignore All and Add
            // to Dictionary still follow it.
            if (_currentError.Suggestions.Count == 0)
            {
                _menu.Items.Add(
                    new ToolStripMenuItem("(No suggestions)")
                    {
                        Enabled = false
                    });

                return;
            }

            // Caps the list at five: eight suggestions show the first five, while three show all
            // three.
            int count = Math.Min(5, _currentError.Suggestions.Count);

            for (int i = 0; i < count; i++)
            {
                var item = new ToolStripMenuItem(_currentError.Suggestions[i].ToString());

                // Bold each suggestion
                item.Font = new Font(_menu.Font, FontStyle.Bold);

                item.Click += Suggestion_Click;

                _menu.Items.Add(item);
            }
        }

        private void Suggestion_Click(object sender, EventArgs e)
        {
            if (_currentError == null)
                return;

            var item = (ToolStripMenuItem)sender;

            // EndIndex is counted as inclusive: StartIndex 4 and EndIndex 8 give length 5,
            // covering characters 4 through 8.
            int length = (_currentError.EndIndex - _currentError.StartIndex) + 1;

            _editor.Select(
                _currentError.StartIndex,
                length);

            // Assigning the selected text replaces the selected word with the clicked suggestion's
            // text.
            _editor.SelectedText = item.Text;
        }

        private void IgnoreAll_Click(object sender, EventArgs e)
        {
            if (_currentError == null)
                return;

            _spellChecker.IgnoreAll(
                _currentError.CheckedWord.ToString());

            // Invalidate repaints the editor so the spell checker's marking can be redrawn after
            // the word's status changes.
            _editor.Invalidate();
        }

        private void AddToDictionary_Click(object sender, EventArgs e)
        {
            if (_currentError == null)
                return;

            _spellChecker.AddWordToUserDictionary(
                _currentError.CheckedWord.ToString());

            _editor.Invalidate();
        }

        private void AddStandardEditingItems()
        {
            _menu.Items.Add(
                new ToolStripMenuItem(
                    "Undo",
                    null,
                    (sender, args) => _editor.Undo())
                {
                    Enabled = _editor.CanUndo
                });

            _menu.Items.Add(new ToolStripSeparator());

            _menu.Items.Add(
                new ToolStripMenuItem(
                    "Cut",
                    null,
                    (sender, args) => _editor.Cut())
                {
                    Enabled = !_editor.ReadOnly &&
                              _editor.SelectionLength > 0
                });

            _menu.Items.Add(
                new ToolStripMenuItem(
                    "Copy",
                    null,
                    (sender, args) => _editor.Copy())
                {
                    Enabled = _editor.SelectionLength > 0
                });

            _menu.Items.Add(
                new ToolStripMenuItem(
                    "Paste",
                    null,
                    (sender, args) => _editor.Paste())
                {
                    Enabled = !_editor.ReadOnly &&
                              Clipboard.ContainsText()
                });

            _menu.Items.Add(
                new ToolStripMenuItem(
                    "Delete",
                    null,
                    (sender, args) => _editor.SelectedText = string.Empty)
                {
                    Enabled = !_editor.ReadOnly &&
                              _editor.SelectionLength > 0
                });

            _menu.Items.Add(new ToolStripSeparator());

            _menu.Items.Add(
                new ToolStripMenuItem(
                    "Select All",
                    null,
                    (sender, args) => _editor.SelectAll())
                {
                    Enabled = _editor.TextLength > 0
                });
        }

        public void Dispose()
        {
            _editor.MouseDown -= Editor_MouseDown;

            // The strip is detached only if it is still the one this class set, so a menu assigned
            // later by other code stays in place.
            if (_editor.ContextMenuStrip == _menu)
            {
                _editor.ContextMenuStrip = null;
            }

            _menu.Dispose();
        }
    }
}
