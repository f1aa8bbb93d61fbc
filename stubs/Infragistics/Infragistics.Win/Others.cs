// Stand-in for smaller parts of the control suite: Infragistics.Win.UltraWinToolTip, .FormattedLinkLabel,
// .UltraWinProgressBar, .UltraWinStatusBar, .UltraWinSpellChecker, .UltraActivityIndicator, .UltraWinMaskedEdit,
// .UltraWinCalcManager, .Printing, .UltraWinDock and .AppStyling.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
	public class UltraToolTipInfo
	{
		public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
		{
			ToolTipText = toolTipText; ToolTipImage = toolTipImage; ToolTipTitle = toolTipTitle; Enabled = enabled;
		}
		public string ToolTipText { get; set; }
		public string ToolTipTitle { get; set; }
		public ToolTipImage ToolTipImage { get; set; }
		public DefaultableBoolean Enabled { get; set; }
	}

	/// <summary>Shows each control's tool tip info through a WinForms ToolTip.</summary>
	public class UltraToolTipManager : Component
	{
		private readonly ToolTip _toolTip = new ToolTip();
		public UltraToolTipManager(IContainer container) { container?.Add(this); }
		public Control ContainingControl { get; set; }
		public void SetUltraToolTip(Control control, UltraToolTipInfo info)
		{
			// Only ToolTipText reaches the WinForms ToolTip; ToolTipTitle and ToolTipImage are
			// ignored here, while the library's tool tip shows the title and image as well.
			_toolTip.SetToolTip(control, info == null || info.Enabled == DefaultableBoolean.False ? null : info.ToolTipText);
		}
		protected override void Dispose(bool disposing) { if (disposing) _toolTip.Dispose(); base.Dispose(disposing); }
	}
}

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>Formatted text (a small subset of markup) shown as plain text with its links clickable.</summary>
	public class UltraFormattedLinkLabel : LinkLabel
	{
		private object _value;
		/// <summary>
		/// Tags are stripped and the plain text is shown, so bold, colour and other formatting in
		/// the markup is lost, unlike the library's label, which renders it.
		/// </summary>
		public object Value { get => _value; set { _value = value; Text = FormattedText.Plain(Convert.ToString(value)); } }
		public Appearance Appearance { get; set; } = new Appearance();
		/// <summary>
		/// Whichever link is clicked, only the first href in the markup is opened, unlike the
		/// library's label, which acts on the link that was clicked.
		/// </summary>
		protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
		{
			base.OnLinkClicked(e);
			string href = FormattedText.FirstLink(Convert.ToString(_value));
			if (href != null) System.Diagnostics.Process.Start(href);
		}
	}

	/// <summary>An editor of formatted text; Value keeps the markup as given.</summary>
	public class UltraFormattedTextEditor : RichTextBox
	{
		private object _value;
		public object Value { get => _value ?? Text; set { _value = value; Text = FormattedText.Plain(Convert.ToString(value)); } }
		public Appearance Appearance { get; set; } = new Appearance();
		public new UIElementBorderStyle BorderStyle { get; set; }
		/// <summary>
		/// Text the user types replaces Value as plain text, so any markup given earlier is dropped
		/// once the focused editor changes, unlike the library's editor, which keeps the text
		/// formatted.
		/// </summary>
		protected override void OnTextChanged(EventArgs e) { if (Focused) _value = Text; base.OnTextChanged(e); }
	}

	internal static class FormattedText
	{
		private static readonly Regex Tag = new Regex("<[^>]+>");
		private static readonly Regex Link = new Regex("href=\"([^\"]+)\"", RegexOptions.IgnoreCase);
		public static string Plain(string markup)
		{
			if (string.IsNullOrEmpty(markup)) return string.Empty;
			string text = Regex.Replace(markup, "<br\\s*/?>", Environment.NewLine, RegexOptions.IgnoreCase);
			return System.Net.WebUtility.HtmlDecode(Tag.Replace(text, string.Empty));
		}
		public static string FirstLink(string markup)
		{
			Match match = Link.Match(markup ?? string.Empty);
			return match.Success ? match.Groups[1].Value : null;
		}
	}
}

namespace Infragistics.Win.UltraWinProgressBar
{
	public enum ProgressBarStyle { Default, Continuous, Segmented, Marquee, MarqueeAnimated }

	public class UltraProgressBar : ProgressBar
	{
		private ProgressBarStyle _style;
		public new ProgressBarStyle Style
		{
			get => _style;
			set { _style = value; base.Style = value == ProgressBarStyle.Marquee || value == ProgressBarStyle.MarqueeAnimated ? System.Windows.Forms.ProgressBarStyle.Marquee : value == ProgressBarStyle.Segmented ? System.Windows.Forms.ProgressBarStyle.Blocks : System.Windows.Forms.ProgressBarStyle.Continuous; }
		}
		public new int Value { get => base.Value; set => base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
		/// <summary>
		/// TextVisible and PercentFormat are only stored here; no percent text is drawn on the bar,
		/// while the library's bar draws it.
		/// </summary>
		public bool TextVisible { get; set; }
		public string PercentFormat { get; set; }
		public void IncrementValue(int value) { Value += value; }
	}
}

namespace Infragistics.Win.UltraWinStatusBar
{
	public class UltraStatusBarPanel
	{
		internal readonly ToolStripStatusLabel Label = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
		public string Text { get => Label.Text; set => Label.Text = value; }
	}

	public class PanelsCollection : List<UltraStatusBarPanel> { }

	/// <summary>A status strip; its text shows in its first panel.</summary>
	public class UltraStatusBar : StatusStrip, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		public UltraStatusBar()
		{
			UltraStatusBarPanel first = new UltraStatusBarPanel();
			Panels.Add(first);
			Items.Add(first.Label);
		}
		/// <summary>
		/// Only the first panel's label is ever added to the strip's Items, so panels added to this
		/// list later are never shown, unlike the library's status bar, which shows every panel.
		/// </summary>
		public PanelsCollection Panels { get; } = new PanelsCollection();
		public override string Text { get => Panels[0].Text; set => Panels[0].Text = value; }
	}
}

namespace Infragistics.Win.UltraWinSpellChecker
{
	public enum SpellCheckingMode { Manual, OnDemand, SuggestionsWithMainDictionary }

	/// <summary>A misspelt word in a control's text and the words offered instead.</summary>
	public class Error
	{
		public int StartIndex { get; }
		public int EndIndex { get; }
		public object CheckedWord { get; }
		public List<object> Suggestions { get; } = new List<object>();
	}

	public class SpellCheckerSettings
	{
		public SpellCheckerSettings(bool spellCheckingEnabled) { SpellCheckingEnabled = spellCheckingEnabled; }
		public bool SpellCheckingEnabled { get; }
	}

	/// <summary>
	/// Spell checking without a main dictionary: no word is marked as misspelt. Words added to the user
	/// dictionary are written to its file; words ignored are kept for the session.
	/// </summary>
	public class UltraSpellChecker : Component, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		private readonly Dictionary<Control, SpellCheckerSettings> _settings = new Dictionary<Control, SpellCheckerSettings>();
		private readonly HashSet<string> _ignored = new HashSet<string>(StringComparer.CurrentCultureIgnoreCase);
		public UltraSpellChecker() { }
		public UltraSpellChecker(IContainer container) : this() { container?.Add(this); }
		public Control ContainingControl { get; set; }
		public SpellCheckingMode Mode { get; set; }
		public string UserDictionary { get; set; }
		public void SetSpellCheckerSettings(Control control, SpellCheckerSettings settings) { _settings[control] = settings; }
		/// <summary>
		/// Opens no dialog here, while the library's checker opens its spell-check dialog for the
		/// control.
		/// </summary>
		public void ShowSpellCheckDialog(Control control) { }
		public Error GetErrorAtPoint(Control control, Point point) { return null; }
		public void IgnoreAll(string word) { _ignored.Add(word); }
		public void AddWordToUserDictionary(string word)
		{
			if (!string.IsNullOrEmpty(UserDictionary)) System.IO.File.AppendAllText(UserDictionary, word + Environment.NewLine);
		}
	}
}

namespace Infragistics.Win.UltraActivityIndicator
{
	public enum ActivityIndicatorViewStyle { Default, Marquee }
	public enum MarqueeAnimationStyle { Default, Solid }

	public class UltraActivityIndicator : ProgressBar
	{
		public UltraActivityIndicator() { base.Style = ProgressBarStyle.Marquee; MarqueeAnimationSpeed = 0; }
		public ActivityIndicatorViewStyle ViewStyle { get; set; }
		public MarqueeAnimationStyle MarqueeAnimationStyle { get; set; }
		public int AnimationSpeed { get; set; } = 50;
		public bool AnimationEnabled { get; set; } = true;
		public void Start() { if (AnimationEnabled) MarqueeAnimationSpeed = Math.Max(AnimationSpeed, 1); }
		public void Stop() { MarqueeAnimationSpeed = 0; }
	}
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
	public enum EditAsType { String }
	public enum MaskMode { IncludePromptChars }

	public class UltraMaskedEdit : MaskedTextBox
	{
		/// <summary>
		/// The getter returns the translated MaskedTextBox mask, with every "n" turned into "0" and
		/// every "#" into "9", not the string that was set, as the library's property returns.
		/// </summary>
		public string InputMask { get => Mask; set => Mask = (value ?? string.Empty).Replace("n", "0").Replace("#", "9"); }
		public EditAsType EditAs { get; set; }
		public MaskMode DisplayMode { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
		public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
		public object Value { get => Text; set => Text = Convert.ToString(value); }
		public int NonAutoSizeHeight { get; set; }
		public event EventHandler ValueChanged;
		protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); ValueChanged?.Invoke(this, e); }
	}
}

namespace Infragistics.Win.UltraWinCalcManager
{
	public class UltraCalcManager : Component, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		/// <summary>
		/// This stub computes nothing; the library's calc manager evaluates the formulas of the
		/// controls it serves.
		/// </summary>
		public UltraCalcManager(IContainer container) { container?.Add(this); }
		public Control ContainingControl { get; set; }
	}
}

namespace Infragistics.Win.Printing
{
	public class UltraPrintPreviewDialog : PrintPreviewDialog
	{
		public UltraPrintPreviewDialog(IContainer container) { container?.Add(this); }
	}
}

namespace Infragistics.Win.UltraWinDock
{
	public enum ChildPaneStyle { Default, TabGroup }
	public enum DockedLocation { DockedRight }
	public enum WindowStyle { VisualStudio2008 }

	public class PaneSettings { public DefaultableBoolean AllowClose { get; set; } }

	public abstract class DockablePaneBase
	{
		public string Text { get; set; }
		public Size Size { get; set; }
	}

	public class DockableControlPane : DockablePaneBase
	{
		/// <summary>
		/// All ids and indexes are ignored here, so a pane made this way is not placed in any
		/// parent or floating group.
		/// </summary>
		public DockableControlPane(Guid id, Guid parentId, int parentIndex, Guid floatingParentId, int floatingParentIndex) { }
		public Control Control { get; set; }
		public Size FlyoutSize { get; set; }
		public Rectangle OriginalControlBounds { get; set; }
	}

	public class DockAreaPane : DockablePaneBase
	{
		public DockAreaPane(DockedLocation location, Guid id) { DockedLocation = location; }
		public DockedLocation DockedLocation { get; }
		public ChildPaneStyle ChildPaneStyle { get; set; }
		public PaneSettings DefaultPaneSettings { get; } = new PaneSettings();
		public List<DockablePaneBase> Panes { get; } = new List<DockablePaneBase>();
	}

	/// <summary>Keeps the docking layout; the designer's docking areas and windows show the panes.</summary>
	public class UltraDockManager : Component, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		// Set by callers (through reflection) that would silence a threading warning this stand-in never shows.
		private bool STAThreadWarningSuspended;
		/// <summary>
		/// This stub docks, pins and floats no pane; DockAreas is only a list, while the library's
		/// manager lays the panes out in the host control.
		/// </summary>
		public UltraDockManager(IContainer container) { container?.Add(this); }
		public List<DockAreaPane> DockAreas { get; } = new List<DockAreaPane>();
		public ContainerControl HostControl { get; set; }
		public WindowStyle WindowStyle { get; set; }
		public bool CompressUnpinnedTabs { get; set; }
	}

	public class DockAreaControlBase : Panel { public UltraDockManager Owner { get; set; } }
	public class UnpinnedTabArea : DockAreaControlBase { }
	public class AutoHideControl : DockAreaControlBase { public AutoHideControl() { Visible = false; } }
	public class DockableWindow : DockAreaControlBase { public DockableWindow() { Dock = DockStyle.Fill; } }
	public class WindowDockingArea : DockAreaControlBase { }
}

namespace Infragistics.Win.AppStyling
{
	/// <summary>Application styles: loading a style library keeps its path; controls keep their own look.</summary>
	public static class StyleManager
	{
		public static string Library { get; private set; }
		public static bool Load(string fileName) { if (!System.IO.File.Exists(fileName)) return false; Library = fileName; return true; }
		public static void Reset() { Library = null; }
	}
}
