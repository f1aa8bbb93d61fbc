/*
 * Adds an Infragistics spell checker to the font-zooming multiline text box. The checker is
 * created in on-demand mode with a user dictionary path, and it is handed to a context menu
 * together with this control. Whenever the enabled flag changes, it is pushed to the checker as
 * this control's settings. The dialog can only be opened while checking is enabled, and the
 * checker is released when the control is disposed.
 */
using Infragistics.Win.UltraWinSpellChecker;
using System.ComponentModel;
using System.Windows.Forms;
using CALDARIO.LifeCheck.Code;

namespace CALDARIO.LifeCheck.Forms
{
    [DefaultEvent("TextChanged")]
    public class SpellCheckedTextBox : ZoomableTextBox
    {
        private readonly UltraSpellChecker _spellChecker;
        private readonly SpellCheckerContextMenu _spellCheckerContextMenu;
        private bool _spellCheckEnabled = true;

        public SpellCheckedTextBox()
        {
            _spellChecker = new UltraSpellChecker()
            {
                Mode = SpellCheckingMode.OnDemand,
                UserDictionary = SpellCheckerDictionary.UserDictionaryPath
            };

            // Registers this control with the checker using the initial flag (true) before the
            // context menu is given the checker.
            ApplySpellCheckerSettings();
            _spellCheckerContextMenu = new SpellCheckerContextMenu(this, _spellChecker);
        }

        [Category("Spell Checking")]
        [Description("Determines whether Infragistics spell checking is enabled.")]
        [DefaultValue(true)]
        public bool SpellCheckEnabled
        {
            get { return _spellCheckEnabled; }
            set
            {
                // Skips re-applying settings to the checker when the value does not change.
                if (_spellCheckEnabled == value)
                {
                    return;
                }

                _spellCheckEnabled = value;
                ApplySpellCheckerSettings();
            }
        }

        [Category("Spell Checking")]
        [Description("Determines how Infragistics performs spell checking.")]
        [DefaultValue(SpellCheckingMode.OnDemand)]
        public SpellCheckingMode SpellCheckingMode
        {
            // Mode has no field of its own; it reads and writes the checker, so it reflects the
            // mode the constructor set until it is changed.
            get { return _spellChecker.Mode; }
            set { _spellChecker.Mode = value; }
        }

        public void ShowSpellCheckDialog()
        {
            // When checking is disabled, the call does nothing instead of opening the dialog.
            if (SpellCheckEnabled)
            {
                _spellChecker.ShowSpellCheckDialog(this);
            }
        }

        private void ApplySpellCheckerSettings()
        {
            _spellChecker.SetSpellCheckerSettings(this, new SpellCheckerSettings(_spellCheckEnabled));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The checker is created and owned by this control, so it is disposed only on the
                // explicit disposing path, before the base control cleans up.
                _spellChecker?.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
