// Stand-in for the control suite's Infragistics.Win.UltraWinToolbars namespace: a toolbars manager whose ribbon is
// shown as a menu strip (one menu per ribbon tab, its groups' tools as items) and raises ToolClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	public enum DockedPosition { Top, Bottom, Left, Right }
	public enum RibbonToolSize { Default, Normal }
	public enum ToolDisplayStyle { Default, ImageAndText }
	public enum ToolbarStyle { Default, Office2010 }

	public class AppearancesSmall { public Appearance Appearance { get; set; } = new Appearance(); }
	public class AppearancesLarge { public Appearance Appearance { get; set; } = new Appearance(); }

	/// <summary>Properties shared by every instance of a tool with the same key.</summary>
	public class SharedProps
	{
		public string Caption { get; set; }
		public string ToolTipText { get; set; }
		public string ToolTipTitle { get; set; }
		public string DescriptionOnMenu { get; set; }
		public bool Visible { get; set; } = true;
		public bool Enabled { get; set; } = true;
		public object Tag { get; set; }
		/// <summary>
		/// Shortcut is never set on the menu items Fill builds, so pressing it raises no ToolClick
		/// here, while the library's manager runs the tool on its shortcut.
		/// </summary>
		public Shortcut Shortcut { get; set; }
		public ToolDisplayStyle DisplayStyle { get; set; }
		public AppearancesSmall AppearancesSmall { get; } = new AppearancesSmall();
		public AppearancesLarge AppearancesLarge { get; } = new AppearancesLarge();
	}

	public class InstanceProps
	{
		public AppearancesSmall AppearancesSmall { get; } = new AppearancesSmall();
		public RibbonToolSize MinimumSizeOnRibbon { get; set; }
		public bool IsFirstInGroup { get; set; }
	}

	public abstract class ToolBase
	{
		internal ToolsCollection Owner;
		protected ToolBase(string key) { Key = key; }
		public string Key { get; }
		public SharedProps SharedPropsInternal { get; } = new SharedProps();
		public InstanceProps InstanceProps { get; private set; } = new InstanceProps();
		public void ResetInstanceProps() { InstanceProps = new InstanceProps(); }
		internal UltraToolbarsManager Manager => Owner?.Manager;

		/// <summary>The shared properties: those of the manager's root tool with this key, else this tool's own.</summary>
		public SharedProps SharedProps
		{
			get
			{
				ToolBase root = Manager?.Tools.Find(Key);
				return root != null && root != this ? root.SharedPropsInternal : SharedPropsInternal;
			}
		}
		internal abstract ToolBase CreateInstance();
	}

	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key) : base(key) { }
		internal override ToolBase CreateInstance() { return new ButtonTool(Key); }
	}

	public class LabelTool : ToolBase
	{
		public LabelTool(string key) : base(key) { }
		internal override ToolBase CreateInstance() { return new LabelTool(Key); }
	}

	public class OptionSet
	{
		public OptionSet(string key) { Key = key; }
		public string Key { get; }
		public bool AllowAllUp { get; set; } = true;
	}

	public class OptionSetsCollection : List<OptionSet> { }

	/// <summary>Keys of tools and ribbon groups match whatever their case (the code asks for "Setup" and "BarcodeMode",
	/// the designer keys "setup" and "BarCodeMode").</summary>
	internal static class ToolKeys
	{
		internal static bool Same(string key, string other) { return string.Equals(key, other, StringComparison.OrdinalIgnoreCase); }
	}

	public class ToolsCollection : IEnumerable<ToolBase>
	{
		private readonly List<ToolBase> _tools = new List<ToolBase>();
		private readonly Func<UltraToolbarsManager> _manager;
		internal ToolsCollection(Func<UltraToolbarsManager> manager) { _manager = manager; }
		internal UltraToolbarsManager Manager => _manager();
		public int Count => _tools.Count;
		public ToolBase this[int index] => _tools[index];
		public ToolBase this[string key] => Find(key) ?? throw new ArgumentException("Key not found: " + key);
		internal ToolBase Find(string key) { return _tools.FirstOrDefault(t => ToolKeys.Same(t.Key, key)); }
		public bool Exists(string key) { return Find(key) != null; }
		public int IndexOf(string key) { return _tools.FindIndex(t => ToolKeys.Same(t.Key, key)); }
		public void Add(ToolBase tool) { tool.Owner = this; _tools.Add(tool); }
		public void AddRange(ToolBase[] tools) { foreach (ToolBase tool in tools) Add(tool); }

		/// <summary>Adds an instance of the manager's root tool with this key.</summary>
		public ToolBase AddTool(string key)
		{
			ToolBase root = Manager?.Tools.Find(key) ?? throw new ArgumentException("No tool with key: " + key);
			ToolBase tool = root.CreateInstance();
			Add(tool);
			return tool;
		}
		public void Remove(ToolBase tool) { _tools.Remove(tool); }
		public IEnumerator<ToolBase> GetEnumerator() { return _tools.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return _tools.GetEnumerator(); }
	}

	public class RibbonGroupSettings { public DefaultableBoolean CanCollapse { get; set; } }

	public class RibbonGroup
	{
		internal RibbonTab Tab;
		public RibbonGroup(string key) { Key = key; Tools = new ToolsCollection(() => Tab?.Ribbon?.Manager); }
		public string Key { get; }
		public string Caption { get; set; }
		public bool Visible { get; set; } = true;
		public ToolsCollection Tools { get; }
		public RibbonGroupSettings Settings { get; } = new RibbonGroupSettings();
	}

	public class RibbonGroupCollection : IEnumerable<RibbonGroup>
	{
		private readonly List<RibbonGroup> _groups = new List<RibbonGroup>();
		private readonly RibbonTab _tab;
		internal RibbonGroupCollection(RibbonTab tab) { _tab = tab; }
		public RibbonGroup this[string key] => _groups.FirstOrDefault(g => ToolKeys.Same(g.Key, key)) ?? throw new ArgumentException("Key not found: " + key);
		public bool Exists(string key) { return _groups.Any(g => ToolKeys.Same(g.Key, key)); }
		public RibbonGroup Add(string key) { RibbonGroup group = new RibbonGroup(key); AddRange(new[] { group }); return group; }
		public void AddRange(RibbonGroup[] groups) { foreach (RibbonGroup group in groups) { group.Tab = _tab; _groups.Add(group); } }
		public IEnumerator<RibbonGroup> GetEnumerator() { return _groups.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return _groups.GetEnumerator(); }
	}

	public class RibbonTab
	{
		internal Ribbon Ribbon;
		private string _caption;
		public RibbonTab(string key) { Key = key; Groups = new RibbonGroupCollection(this); }
		public string Key { get; }
		private bool _visible = true;
		public string Caption { get => _caption; set { _caption = value; Ribbon?.Manager?.Render(); } }
		public bool Visible { get => _visible; set { _visible = value; Ribbon?.Manager?.Render(); } }
		public RibbonGroupCollection Groups { get; }
	}

	public class RibbonTabCollection : IEnumerable<RibbonTab>
	{
		private readonly List<RibbonTab> _tabs = new List<RibbonTab>();
		private readonly Ribbon _ribbon;
		internal RibbonTabCollection(Ribbon ribbon) { _ribbon = ribbon; }
		public RibbonTab this[string key] => _tabs.FirstOrDefault(t => t.Key == key) ?? throw new ArgumentException("Key not found: " + key);
		public RibbonTab Add(string key) { RibbonTab tab = new RibbonTab(key); AddRange(new[] { tab }); return tab; }
		public void AddRange(RibbonTab[] tabs) { foreach (RibbonTab tab in tabs) { tab.Ribbon = _ribbon; _tabs.Add(tab); } _ribbon.Manager?.Render(); }
		public void Clear() { _tabs.Clear(); _ribbon.Manager?.Render(); }
		public IEnumerator<RibbonTab> GetEnumerator() { return _tabs.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return _tabs.GetEnumerator(); }
	}

	public class ApplicationMenuAreaSettings { public Appearance Appearance { get; set; } = new Appearance(); }

	public class ApplicationMenuArea
	{
		internal ApplicationMenuArea(Func<UltraToolbarsManager> manager) { Tools = new ToolsCollection(manager); }
		public ToolsCollection Tools { get; }
		public ToolsCollection NonInheritedTools => Tools;
		public ApplicationMenuAreaSettings Settings { get; } = new ApplicationMenuAreaSettings();
	}

	public class ApplicationMenu
	{
		internal ApplicationMenu(Func<UltraToolbarsManager> manager) { ToolAreaLeft = new ApplicationMenuArea(manager); ToolAreaRight = new ApplicationMenuArea(manager); }
		public ApplicationMenuArea ToolAreaLeft { get; }
		public ApplicationMenuArea ToolAreaRight { get; }
	}

	public class Ribbon
	{
		private bool _visible;
		internal Ribbon(UltraToolbarsManager manager) { Manager = manager; Tabs = new RibbonTabCollection(this); ApplicationMenu = new ApplicationMenu(() => Manager); }
		internal UltraToolbarsManager Manager { get; }
		public RibbonTabCollection Tabs { get; }
		public RibbonTabCollection NonInheritedRibbonTabs => Tabs;
		public ApplicationMenu ApplicationMenu { get; }
		public object ApplicationMenuButtonImage { get; set; }
		public bool Visible { get => _visible; set { _visible = value; Manager.Render(); } }
	}

	public class MenuSettings { public Appearance PressedAppearance { get; set; } = new Appearance(); }
	public class ToolbarSettings { public DefaultableBoolean AllowHiding { get; set; } }

	public class ToolClickEventArgs : EventArgs
	{
		public ToolClickEventArgs(ToolBase tool, object listToolItem) { Tool = tool; ListToolItem = listToolItem; }
		public ToolBase Tool { get; }
		public object ListToolItem { get; }
	}
	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

	/// <summary>Holds the tools and the ribbon; shows the ribbon as a menu strip in its container.</summary>
	public class UltraToolbarsManager : Component, ISupportInitialize
	{
		private int _initializing;
		private MenuStrip _strip;
		private Action _restore;

		public UltraToolbarsManager(IContainer container)
		{
			Tools = new ToolsCollection(() => this);
			Ribbon = new Ribbon(this);
			container?.Add(this);
		}

		public ToolsCollection Tools { get; }
		public Ribbon Ribbon { get; }
		public OptionSetsCollection OptionSets { get; } = new OptionSetsCollection();
		public MenuSettings MenuSettings { get; } = new MenuSettings();
		public ToolbarSettings ToolbarSettings { get; } = new ToolbarSettings();
		public ContainerControl DockWithinContainer { get; set; }
		public Type DockWithinContainerBaseType { get; set; }
		public int DesignerFlags { get; set; }
		public bool Office2007UICompatibility { get; set; }
		public int ShowFullMenusDelay { get; set; }
		/// <summary>
		/// Style, Office2007UICompatibility, ShowFullMenusDelay and AlwaysShowMenusExpanded are
		/// only stored; this stub shows the same plain menu strip whatever they hold.
		/// </summary>
		public ToolbarStyle Style { get; set; }
		public DefaultableBoolean AlwaysShowMenusExpanded { get; set; }
		public event ToolClickEventHandler ToolClick;

		public void BeginInit() { _initializing++; }
		public void EndInit() { if (_initializing > 0) _initializing--; Render(); }

		/// <summary>Remembers the tools' shared settings and which tabs and groups show, for Restore to bring back.</summary>
		public void CreateRestorePoint()
		{
			var tools = Tools.Select(t => new { Props = t.SharedPropsInternal, t.SharedPropsInternal.Caption, t.SharedPropsInternal.ToolTipText, t.SharedPropsInternal.Visible, t.SharedPropsInternal.Enabled, t.SharedPropsInternal.Tag }).ToList();
			var tabs = Ribbon.Tabs.Select(t => new { Tab = t, t.Visible, Groups = t.Groups.Select(g => new { Group = g, g.Visible }).ToList() }).ToList();
			_restore = () =>
			{
				foreach (var t in tools) { t.Props.Caption = t.Caption; t.Props.ToolTipText = t.ToolTipText; t.Props.Visible = t.Visible; t.Props.Enabled = t.Enabled; t.Props.Tag = t.Tag; }
				foreach (var t in tabs) { t.Tab.Visible = t.Visible; foreach (var g in t.Groups) g.Group.Visible = g.Visible; }
			};
		}
		public void Restore() { _restore?.Invoke(); Render(); }

		internal UltraToolbarsDockArea TopArea;

		/// <summary>Builds the menu strip: the application menu, then one menu per visible ribbon tab.</summary>
		internal void Render()
		{
			if (_initializing > 0 || DockWithinContainer == null) return;
			if (_strip == null)
			{
				_strip = new MenuStrip { Dock = DockStyle.Fill };
				if (TopArea != null) { TopArea.Controls.Add(_strip); TopArea.Height = _strip.PreferredSize.Height; }
				else { _strip.Dock = DockStyle.Top; DockWithinContainer.Controls.Add(_strip); }
			}
			_strip.Items.Clear();
			_strip.Visible = Ribbon.Visible;
			if (Ribbon.ApplicationMenu.ToolAreaLeft.Tools.Count + Ribbon.ApplicationMenu.ToolAreaRight.Tools.Count > 0)
			{
				// The application menu always gets the fixed caption "Menu" here;
				// ApplicationMenuButtonImage is not used, while the library's ribbon shows that
				// image on its application menu button.
				ToolStripMenuItem app = new ToolStripMenuItem("Menu");
				ToolsCollection[] areas = { Ribbon.ApplicationMenu.ToolAreaLeft.Tools, Ribbon.ApplicationMenu.ToolAreaRight.Tools };
				Fill(app, areas);
				app.DropDownOpening += (s, e) => Fill(app, areas);
				_strip.Items.Add(app);
			}
			foreach (RibbonTab tab in Ribbon.Tabs.Where(t => t.Visible))
			{
				ToolStripMenuItem item = new ToolStripMenuItem(tab.Caption ?? tab.Key);
				RibbonTab current = tab;
				Fill(item, current.Groups.Where(g => g.Visible).Select(g => g.Tools));
				item.DropDownOpening += (s, e) => Fill(item, current.Groups.Where(g => g.Visible).Select(g => g.Tools));
				_strip.Items.Add(item);
			}
		}

		private void Fill(ToolStripMenuItem menu, IEnumerable<ToolsCollection> sections)
		{
			menu.DropDownItems.Clear();
			foreach (ToolsCollection tools in sections)
			{
				if (menu.DropDownItems.Count > 0) menu.DropDownItems.Add(new ToolStripSeparator());
				foreach (ToolBase tool in tools.Where(t => t.SharedProps.Visible))
				{
					SharedProps props = tool.SharedProps;
					// DescriptionOnMenu, ToolTipTitle and DisplayStyle are not carried to the
					// item, and a LabelTool shows as a disabled item, while the library's manager
					// draws them by their own rules.
					ToolStripMenuItem item = new ToolStripMenuItem((props.Caption ?? tool.Key).Replace("&&", "&")) { ToolTipText = props.ToolTipText, Enabled = props.Enabled && !(tool is LabelTool) };
					if (props.AppearancesSmall.Appearance.Image is Image image) item.Image = image;
					Appearance instance = tool.InstanceProps.AppearancesSmall.Appearance;
					if (!instance.BackColor.IsEmpty) item.BackColor = instance.BackColor;
					if (!instance.ForeColor.IsEmpty) item.ForeColor = instance.ForeColor;
					ToolBase clicked = tool;
					item.Click += (s, e) => OnToolClick(clicked);
					menu.DropDownItems.Add(item);
				}
			}
		}

		/// <summary>
		/// ListToolItem is always null here, even for list tools, while the library's manager
		/// passes the list item that was clicked.
		/// </summary>
		internal void OnToolClick(ToolBase tool) { ToolClick?.Invoke(this, new ToolClickEventArgs(tool, null)); }
	}

	/// <summary>The strip along one edge of the container where the manager's bars are shown.</summary>
	public class UltraToolbarsDockArea : Panel
	{
		private UltraToolbarsManager _manager;
		private DockedPosition _position;
		public DockedPosition DockedPosition
		{
			get => _position;
			set { _position = value; Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom : value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right; }
		}
		public int InitialResizeAreaExtent { get; set; }
		public UltraToolbarsManager ToolbarsManager
		{
			get => _manager;
			// Only a dock area at the top receives the menu strip; areas docked at the bottom,
			// left or right stay empty here, while the library's manager places toolbars in them.
			set { _manager = value; if (value != null && _position == DockedPosition.Top) value.TopArea = this; }
		}
	}
}
