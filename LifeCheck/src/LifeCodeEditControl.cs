#region Using Directives

using System;
using System.Collections;
using Infragistics.Win.UltraWinTree;

#endregion Using Directives

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Event arguments class used for event arguments in the delete component event
    /// </summary>
    public class DeleteComponentEventArgs : EventArgs
    {
        /// <summary>
        /// The component that handlers of the delete event act on.
        /// </summary>
        public Component Component { get; set; }

        /// <summary>
        /// Class constructor.  Initializes all class fields
        /// </summary>
        /// <param name="component">The Component to delete</param>
        public DeleteComponentEventArgs(Component component)
        {
            this.Component = component;
        }
    }

    /// <summary>
    /// Compares be LifeCodes be numerically acsending number.
    /// Handles sub LifeCodes like 1, 1a, 1b
    /// </summary>
    public class IComponentLifeCodeComparer : IComparer
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public IComponentLifeCodeComparer()
        { }
        /// <summary>
        /// Interface method implementation
        /// </summary>
        /// <param name="x">The first object to compare</param>
        /// <param name="y">The second object to compare</param>
        /// <returns>Numeric value representing the comparison</returns>
        public int Compare(object x, object y)
        {
            // Any pair that is not two tree cells compares as -1, so x is reported as less than y
            // even when the same objects are passed in swapped order.
            int retVal = -1;
            if ((x is UltraTreeNodeCell) && (y is UltraTreeNodeCell))
            {
                // Ordering is delegated to Component.CompareLifeCodes on the cell text, which is
                // what places sub codes such as 1a and 1b after their parent 1.
                retVal = Component.CompareLifeCodes(((UltraTreeNodeCell)x).Text, ((UltraTreeNodeCell)y).Text);
            }
            return retVal;
        }
    }
}
