// Stand-in for the control suite's Infragistics.Win.UltraWinExplorerBar namespace: a column of groups, each with a
// header that folds its container control away.
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
	public enum GroupStyle { Default, ControlContainer, Property }

	public class UltraExplorerBarContainerControl : Panel { }

	public class GroupSettings
	{
		public int ContainerHeight { get; set; } = -1;
		public GroupStyle Style { get; set; }
		public DefaultableBoolean CanCollapse { get; set; }
	}

	public class UltraExplorerBarGroup
	{
		private string _text;
		private bool _expanded = true, _visible = true;
		internal UltraExplorerBar Owner;
		internal readonly Button HeaderButton = new Button { FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft };
		/// <summary>
		/// Only this group's own CanCollapse is read. The bar's GroupSettings are never consulted
		/// in this stub, while the library falls back to them for any setting a group leaves at its
		/// default.
		/// </summary>
		public UltraExplorerBarGroup() { HeaderButton.Click += (s, e) => { if (Settings.CanCollapse != DefaultableBoolean.False) Expanded = !Expanded; }; }
		public string Key { get; set; }
		public string Text { get => _text ?? Key; set { _text = value; HeaderButton.Text = value; } }
		public UltraExplorerBarContainerControl Container { get; set; }
		public GroupSettings Settings { get; } = new GroupSettings();
		public bool Expanded { get => _expanded; set { _expanded = value; Owner?.PerformLayout(); } }
		public bool Visible { get => _visible; set { _visible = value; Owner?.PerformLayout(); } }
	}

	public class GroupsCollection : IEnumerable<UltraExplorerBarGroup>
	{
		private readonly List<UltraExplorerBarGroup> _groups = new List<UltraExplorerBarGroup>();
		private readonly UltraExplorerBar _owner;
		internal GroupsCollection(UltraExplorerBar owner) { _owner = owner; }
		public UltraExplorerBarGroup this[string key] => _groups.FirstOrDefault(g => g.Key == key) ?? _groups.FirstOrDefault(g => g.Text == key) ?? throw new ArgumentException("Key not found: " + key);
		public void AddRange(UltraExplorerBarGroup[] groups)
		{
			foreach (UltraExplorerBarGroup group in groups)
			{
				group.Owner = _owner;
				group.HeaderButton.Text = group.Text;
				_groups.Add(group);
				_owner.Controls.Add(group.HeaderButton);
			}
			_owner.PerformLayout();
		}
		public IEnumerator<UltraExplorerBarGroup> GetEnumerator() { return _groups.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return _groups.GetEnumerator(); }
	}

	/// <summary>Lays out its groups top to bottom: a header button, then the container when expanded.</summary>
	public class UltraExplorerBar : Panel, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		public UltraExplorerBar() { Groups = new GroupsCollection(this); AutoScroll = true; }
		public GroupsCollection Groups { get; }
		public GroupSettings GroupSettings { get; } = new GroupSettings();
		public int ColumnSpacing { get; set; }
		public int GroupSpacing { get; set; }
		public Margins Margins { get; } = new Margins();
		public DefaultableBoolean UseOsThemes { get; set; }

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			if (Groups == null) return;
			int y = AutoScrollPosition.Y + Margins.Top, x = Margins.Left, width = ClientSize.Width - Margins.Left - Margins.Right;
			foreach (UltraExplorerBarGroup group in Groups)
			{
				group.HeaderButton.Visible = group.Visible;
				if (group.Container != null) group.Container.Visible = group.Visible && group.Expanded;
				if (!group.Visible) continue;
				group.HeaderButton.SetBounds(x, y, width, Font.Height + 10);
				y += group.HeaderButton.Height;
				if (group.Container != null && group.Expanded)
				{
					int height = group.Settings.ContainerHeight > 0 ? group.Settings.ContainerHeight : group.Container.Height;
					group.Container.SetBounds(x, y, width, height);
					y += height;
				}
				y += GroupSpacing;
			}
		}
	}
}
