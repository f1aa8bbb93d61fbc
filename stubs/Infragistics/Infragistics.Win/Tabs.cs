// Stand-in for the control suite's Infragistics.Win.UltraWinTabControl and Infragistics.Win.UltraWinTabs namespaces:
// a tab control whose tabs each show a page control.
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabs
{
	// Files import this namespace without using a type of it; this enum keeps the namespace in the assembly.
	public enum TabStyle { Default }
}

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>The page a tab shows; child controls go onto it.</summary>
	public class UltraTabPageControl : TabPage
	{
		public UltraTab Tab { get; internal set; }
	}

	/// <summary>Controls shown on every page; kept off the tab strip.</summary>
	public class UltraTabSharedControlsPage : UltraTabPageControl { }

	public class UltraTab
	{
		private string _text;
		private bool _visible = true;
		private UltraTabPageControl _page;
		internal UltraTabControl Owner;
		public UltraTab() { }
		public string Key { get; set; }
		public string Text { get => _text; set { _text = value; if (_page != null) _page.Text = value; } }
		public Appearance Appearance { get; set; } = new Appearance();
		public int FixedWidth { get; set; }
		public UltraTabPageControl TabPage
		{
			get => _page;
			set { _page = value; if (value != null) { value.Tab = this; if (_text != null) value.Text = _text; } Owner?.ShowTabs(); }
		}
		public bool Visible { get => _visible; set { _visible = value; Owner?.ShowTabs(); } }
	}

	public class UltraTabsCollection : IEnumerable<UltraTab>
	{
		private readonly List<UltraTab> _tabs = new List<UltraTab>();
		private readonly UltraTabControl _owner;
		internal UltraTabsCollection(UltraTabControl owner) { _owner = owner; }
		public UltraTab this[string key] => _tabs.FirstOrDefault(t => t.Key == key) ?? throw new ArgumentException("Key not found: " + key);
		public void AddRange(UltraTab[] tabs) { foreach (UltraTab tab in tabs) { tab.Owner = _owner; _tabs.Add(tab); } _owner.ShowTabs(); }
		public IEnumerator<UltraTab> GetEnumerator() { return _tabs.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return _tabs.GetEnumerator(); }
	}

	public class SelectedTabChangedEventArgs : EventArgs
	{
		public SelectedTabChangedEventArgs(UltraTab previousSelectedTab, UltraTab tab) { PreviousSelectedTab = previousSelectedTab; Tab = tab; }
		public UltraTab PreviousSelectedTab { get; }
		public UltraTab Tab { get; }
	}
	public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

	/// <summary>A TabControl whose pages are the visible tabs' page controls, in tab order.</summary>
	public class UltraTabControl : TabControl, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		private UltraTab _selected;
		private bool _showing;
		public UltraTabControl() { Tabs = new UltraTabsCollection(this); }
		public UltraTabsCollection Tabs { get; }
		public UltraTabSharedControlsPage SharedControlsPage { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
		/// <summary>
		/// TabPadding and Appearance are only stored here; the tabs draw as plain TabControl tabs.
		/// </summary>
		public System.Drawing.Size TabPadding { get; set; }
		public event SelectedTabChangedEventHandler SelectedTabChanged;

		protected override Control.ControlCollection CreateControlsInstance() { return new PageCollection(this); }

		/// <summary>Takes the page controls the designer adds and keeps the shared-controls page off the strip.</summary>
		private class PageCollection : TabControl.ControlCollection
		{
			private readonly UltraTabControl _owner;
			public PageCollection(UltraTabControl owner) : base(owner) { _owner = owner; }
			public override void Add(Control value)
			{
				// The shared page is kept in SharedControlsPage and never added to the control, so
				// its children are not shown on any tab, unlike the library's control, which shows
				// them on every tab.
				if (value is UltraTabSharedControlsPage shared) { _owner.SharedControlsPage = shared; return; }
				base.Add(value);
			}
		}

		internal void ShowTabs()
		{
			if (_showing || Tabs == null) return;
			_showing = true;
			try
			{
				List<TabPage> pages = Tabs.Where(t => t.Visible && t.TabPage != null).Select(t => (TabPage)t.TabPage).ToList();
				if (pages.Count == 0) return;
				if (TabPages.Cast<TabPage>().SequenceEqual(pages)) return;
				UltraTab selected = _selected;
				TabPages.Clear();
				foreach (TabPage page in pages) TabPages.Add(page);
				if (selected != null && selected.Visible && selected.TabPage != null) base.SelectedTab = selected.TabPage;
			}
			finally { _showing = false; }
		}

		public new UltraTab SelectedTab
		{
			get => (base.SelectedTab as UltraTabPageControl)?.Tab ?? _selected;
			set { _selected = value; if (value?.TabPage != null && TabPages.Contains(value.TabPage)) base.SelectedTab = value.TabPage; }
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (_showing) return;
			UltraTab previous = _selected;
			_selected = (base.SelectedTab as UltraTabPageControl)?.Tab;
			SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(previous, _selected));
		}
	}
}
