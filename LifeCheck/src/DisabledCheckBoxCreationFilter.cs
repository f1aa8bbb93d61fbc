/*
 * Greys out the checkbox of each list view item whose Tag is the boolean true, by finding it among
 * the item's UI elements once they are built.
 */
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;

namespace CALDARIO.LifeCheck
{
    class DisabledCheckBoxCreationFilter : IUIElementCreationFilter
    {
        void IUIElementCreationFilter.AfterCreateChildElements(UIElement parent)
        {
            if (parent is UltraListViewItemUIElement)
            {
                UltraListViewItemUIElement itemElement = (UltraListViewItemUIElement)parent;

                // Only a boxed bool true counts; a null, false or non-bool Tag leaves the checkbox
                // enabled.
                if (((((SubObjectBase)itemElement.Item).Tag) is bool) && ((bool)((((SubObjectBase)itemElement.Item).Tag))) == true)
                {
                    CheckBoxUIElement checkBoxElement =
                        parent.GetDescendant(typeof(CheckBoxUIElement)) as CheckBoxUIElement;

                    if (checkBoxElement != null)
                    {
                        // Disable the checkbox
                        checkBoxElement.Enabled = false;
                    }
                }
            }
        }

        bool IUIElementCreationFilter.BeforeCreateChildElements(UIElement parent)
        {
            // False lets the control build the default children, which the after-hook then
            // adjusts.
            return false;
        }
    }
}
