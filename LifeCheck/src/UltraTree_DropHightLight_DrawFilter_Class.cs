using Infragistics.Win;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// The draw filter slot of the component trees' drag and drop highlight. It filters no draw
    /// phase, so the tree draws as it would without a filter.
    /// </summary>
    public class UltraTree_DropHightLight_DrawFilter_Class : IUIElementDrawFilter
    {
        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            return DrawPhase.None;
        }

        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            return false;
        }
    }
}
