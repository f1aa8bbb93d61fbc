// Stand-in for the control suite's Infragistics.Win.Misc namespace: buttons, labels, group boxes and panels.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	public enum GroupBoxViewStyle { Default, Office2007 }

	public class UltraButton : Button
	{
		private Appearance _appearance;
		public Appearance Appearance { get => _appearance ?? (_appearance = new Appearance().Bind(this, null)); set => _appearance = (value ?? new Appearance()).Bind(this, _appearance); }
		/// <summary>
		/// ButtonStyle, ImageSize and UseOsThemes are only stored here; the button always draws as
		/// a plain WinForms button, while the library's button draws according to them.
		/// </summary>
		public UIElementButtonStyle ButtonStyle { get; set; }
		public Size ImageSize { get; set; }
		public DefaultableBoolean UseOsThemes { get; set; }
	}

	public class UltraLabel : Label
	{
		private Appearance _appearance;
		public Appearance Appearance { get => _appearance ?? (_appearance = new Appearance().Bind(this, null)); set => _appearance = (value ?? new Appearance()).Bind(this, _appearance); }
		public Size ImageSize { get; set; }
		public Color BackColorInternal { get => BackColor; set => BackColor = value; }
		public UIElementBorderStyle BorderStyleOuter { get; set; }
		public UIElementBorderStyle BorderStyleInner { get; set; }
		public bool WrapText { get; set; } = true;
	}

	public class UltraGroupBox : GroupBox, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		private Appearance _appearance;
		public Appearance Appearance { get => _appearance ?? (_appearance = new Appearance().Bind(this, null)); set => _appearance = (value ?? new Appearance()).Bind(this, _appearance); }
		public Appearance HeaderAppearance { get; set; } = new Appearance();
		public Appearance ContentAreaAppearance { get; set; } = new Appearance();
		public GroupBoxViewStyle ViewStyle { get; set; }
	}

	/// <summary>A panel whose children go into its ClientArea.</summary>
	public class UltraPanel : Panel, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		public UltraPanel()
		{
			ClientArea = new Panel { Dock = DockStyle.Fill };
			Controls.Add(ClientArea);
		}
		public Panel ClientArea { get; }
		private Appearance _appearance;
		public Appearance Appearance { get => _appearance ?? (_appearance = new Appearance().Bind(this, null)); set => _appearance = (value ?? new Appearance()).Bind(this, _appearance); }
		public Color BackColorInternal { get => BackColor; set => BackColor = value; }
		/// <summary>
		/// This property hides Panel.BorderStyle and is only stored, so the stub panel draws no
		/// border, while the library's panel draws the border style it is given.
		/// </summary>
		public new UIElementBorderStyle BorderStyle { get; set; }
	}

	public class UltraExpandableGroupBoxPanel : Panel
	{
	}

	/// <summary>A group box that folds its panel away when collapsed.</summary>
	public class UltraExpandableGroupBox : GroupBox, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		private bool _expanded = true;
		private UltraExpandableGroupBoxPanel _panel;
		public UltraExpandableGroupBoxPanel Panel
		{
			get
			{
				foreach (Control c in Controls)
					if (c is UltraExpandableGroupBoxPanel p) return p;
				if (_panel == null) { _panel = new UltraExpandableGroupBoxPanel { Dock = DockStyle.Fill }; Controls.Add(_panel); }
				return _panel;
			}
		}
		public Size ExpandedSize { get; set; }
		public event CancelEventHandler ExpandedStateChanging;
		public event EventHandler ExpandedStateChanged;
		public bool Expanded
		{
			get => _expanded;
			set
			{
				if (value == _expanded) return;
				CancelEventArgs e = new CancelEventArgs();
				ExpandedStateChanging?.Invoke(this, e);
				if (e.Cancel) return;
				_expanded = value;
				if (!value) { if (!ExpandedSize.IsEmpty || Height > 0) ExpandedSize = Size; Height = Font.Height + 6; }
				else if (!ExpandedSize.IsEmpty) Size = ExpandedSize;
				Panel.Visible = value;
				ExpandedStateChanged?.Invoke(this, EventArgs.Empty);
			}
		}
	}

	public class UltraGridBagLayoutManager : Component, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		public UltraGridBagLayoutManager(IContainer container) { container?.Add(this); }
	}
}
