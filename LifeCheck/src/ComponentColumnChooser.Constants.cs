/*
 * Declares one static integer shared by every instance of this form, set to 12.
 */
using System.Drawing.Design;
using System.Windows.Forms;
using Infragistics;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using System.Drawing.Printing;

namespace CALDARIO.LifeCheck
{
    public partial class ComponentColumnChooser : Form
    {
        /// <summary>
        /// Static but not const or readonly, so code in this class can reassign it for all
        /// instances.
        /// </summary>
        private static int MAX_CHECKS = 12;
    }
}
