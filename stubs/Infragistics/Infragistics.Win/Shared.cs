// Stand-in for the control suite's Infragistics.Shared and Infragistics.Win.Layout namespaces and its UI element model.
using System;
using System.Collections.Generic;

namespace Infragistics.Shared
{
	/// <summary>Base of the suite's sub-objects: carries a tag.</summary>
	public abstract class SubObjectBase
	{
		public object Tag { get; set; }
	}

	/// <summary>Replacement strings for an assembly's resources; the callers here only create one.</summary>
	public class ResourceCustomizer { }
}

namespace Infragistics.Win
{
	/// <summary>
	/// An element of a control's drawn surface: the object it shows (its context), its parent and child
	/// elements. A control's main element finds the element under a point.
	/// </summary>
	public class UIElement
	{
		private readonly object _context;
		protected UIElement() { }
		protected UIElement(object context) { _context = context; }
		protected UIElement(object context, UIElement parent) { _context = context; Parent = parent; }
		public UIElement Parent { get; }
		public List<UIElement> ChildElements { get; } = new List<UIElement>();
		public bool Enabled { get; set; } = true;
		public object SelectableItem { get; protected set; }
		public UIElement LastElementEntered { get; internal set; }
		public virtual UIElement ElementFromPoint(System.Drawing.Point point) { return this; }
		public object GetContext() { return _context; }
		/// <summary>The nearest context or selectable item (a cell element's cell) of the type, this element's or an ancestor's.</summary>
		public object GetContext(Type type)
		{
			for (UIElement element = this; element != null; element = element.Parent)
				if (type.IsInstanceOfType(element._context)) return element._context;
				else if (type.IsInstanceOfType(element.SelectableItem)) return element.SelectableItem;
			return null;
		}
		public UIElement GetDescendant(Type type)
		{
			foreach (UIElement child in ChildElements)
			{
				if (type.IsInstanceOfType(child)) return child;
				UIElement found = child.GetDescendant(type);
				if (found != null) return found;
			}
			return null;
		}
	}

	public class CheckBoxUIElement : UIElement { }

	public interface IUIElementCreationFilter
	{
		void AfterCreateChildElements(UIElement parent);
		bool BeforeCreateChildElements(UIElement parent);
	}

	[Flags] public enum DrawPhase { None = 0 }

	/// <summary>What a draw filter is given about the element being drawn.</summary>
	public struct UIElementDrawParams { }

	/// <summary>Lets code draw parts of a control's elements itself; the stand-in controls draw natively and ask no filter.</summary>
	public interface IUIElementDrawFilter
	{
		DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);
		bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
	}

	public class UIElementEventArgs : EventArgs
	{
		public UIElementEventArgs(UIElement element) { Element = element; }
		public UIElement Element { get; }
	}
	public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);
}

namespace Infragistics.Win.UltraWinListView
{
	public class UltraListViewItemUIElement : UIElement
	{
		public UltraListViewItem Item { get; internal set; }
	}
}

namespace Infragistics.Win.Layout
{
	public enum GridBagLayoutAllowMoving { AllowAll }
}
