using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSpellChecker;
using CALDARIO.LifeCheck.Code;

namespace CALDARIO.LifeCheck.Forms
{
  [DefaultEvent("TextChanged")]
  public class SpellCheckedRichTextBox : ZoomableRichTextBox
  {
    /// <summary>
    /// Owned by this control and disposed in Dispose.
    /// </summary>
    private readonly UltraSpellChecker _spellChecker;
    private readonly SpellCheckerContextMenu _spellCheckerContextMenu;
    private bool _spellCheckEnabled = true;

    public SpellCheckedRichTextBox()
    {
      // Manual matches the designer default declared on SpellCheckingMode, so the two must change
      // together.
      _spellChecker = new UltraSpellChecker
      {
        Mode = SpellCheckingMode.Manual,
        UserDictionary = SpellCheckerDictionary.UserDictionaryPath
      };

      // Applies the initial enabled state before the context menu is attached.
      ApplySpellCheckerSettings();
      _spellCheckerContextMenu = new SpellCheckerContextMenu(this, _spellChecker);
    } // End Ctor.

    [Category("Spell Checking")]
    [Description("Determines whether Infragistics spell checking is enabled.")]
    [DefaultValue(true)]
    public bool SpellCheckEnabled
    {
      get { return _spellCheckEnabled; }
      set
      {
        // Settings are only applied again when the value actually changes.
        if (_spellCheckEnabled == value) return;

        _spellCheckEnabled = value;
        ApplySpellCheckerSettings();
      } // End set.
    }

    [Category("Spell Checking")]
    [Description("Determines how Infragistics performs spell checking.")]
    [DefaultValue(SpellCheckingMode.Manual)]
    public SpellCheckingMode SpellCheckingMode
    {
      get { return _spellChecker.Mode; }
      set { _spellChecker.Mode = value; }
    } // End SpellCheckingMode.

    public void ShowSpellCheckDialog()
    {
      if (SpellCheckEnabled)
      {
        // Does nothing while spell checking is disabled.
        _spellChecker.ShowSpellCheckDialog(this);
      } // End if spell checking is enabled.
    } // End ShowSpellCheckDialog.

    #region Text styling

    /// <summary>
    /// Make the selected text bold
    /// </summary>
    public void ToggleBold()
    {
      ToggleStyle(FontStyle.Bold);
    } // End ToggleBold.

    /// <summary>
    /// Make the selected text italic
    /// </summary>
    public void ToggleItalic()
    {
      ToggleStyle(FontStyle.Italic);
    } // End ToggleItalic.

    /// <summary>
    /// Make the selected text underlined
    /// </summary>
    public void ToggleUnderline()
    {
      ToggleStyle(FontStyle.Underline);
    } // End ToggleUnderline.

    private void ToggleStyle(FontStyle style)
    {
      // SelectionFont is null when the selection mixes fonts, so the control's font is used as the
      // base.
      Font currentFont = SelectionFont ?? Font;
      // XOR flips only the requested style and keeps the others. For example, Bold|Italic ^ Bold
      // gives Italic.
      SelectionFont = new Font(currentFont, currentFont.Style ^ style);
    } // End ToggleStyle.

    #endregion

    #region Import/Export

    /// <summary>
    /// Populate the text box with the given content.  Can be RTF or plain text.
    /// </summary>
    public void LoadContent(string content)
    {
      if (string.IsNullOrEmpty(content))
      {
        Clear();
        return;
      }
      // A leading byte order mark, spaces or line breaks do not stop RTF from being recognised.
      // "{\rtf" is matched case-insensitively.
      if (content.TrimStart('\uFEFF', ' ', '\t', '\r', '\n').StartsWith("{\\rtf", StringComparison.OrdinalIgnoreCase))
      {
        try
        {
          Rtf = content;
        } // End if loaded RTF.
        catch (ArgumentException)
        {
          // Content claims to be RTF but is not valid RTF - use it as plain text instead.
          Text = content;
        } // End catch.
      } // End if RTF.
      else
      {
        Text = content;
      } // End else.
    } // End LoadContent.

    /// <summary>
    /// Get the content of the textbox as RTF
    /// </summary>
    public string GetContent()
    {
      return Rtf;
    } // End GetContent.

    /// <summary>
    /// Get the plain text content of the textbox
    /// </summary>
    public string GetPlainText()
    {
      return Text;
    } // End GetPlainText.

    #endregion

    #region Overrides

    /// <summary>
    /// Toggle bold on Ctrl+B, italic on Ctrl+I and underline on Ctrl+U.
    /// </summary>
    protected override void OnKeyDown(KeyEventArgs e)
    {
      if (e.Control)
      {
        switch (e.KeyCode)
        {
          case Keys.B:
            ToggleBold();
            break;
          case Keys.I:
            ToggleItalic();
            break;
          case Keys.U:
            ToggleUnderline();
            break;
          default:
            base.OnKeyDown(e);
            return;
        } // End switch.

        // Both are set, so the shortcut is not also handled by the control or typed into the text.
        e.Handled = true;
        e.SuppressKeyPress = true;
      }
      else
        base.OnKeyDown(e);
    } // End OnKeyDown.

    protected override void Dispose(bool disposing)
    {
      if (disposing)
        _spellChecker?.Dispose();
      base.Dispose(disposing);
    } // End Dispose.

    #endregion

    #region Private methods

    private void ApplySpellCheckerSettings()
    {
      _spellChecker.SetSpellCheckerSettings(this, new SpellCheckerSettings(_spellCheckEnabled));
    } // End ApplySpellCheckerSettings.

    #endregion Private methods
  } // End SpellCheckedRichTextBox.
} // End Namespace.
