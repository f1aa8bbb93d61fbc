/*
 * Loads the full factor name list the first time FactorList is read and keeps it for later reads.
 * FactorNames.GetAll therefore runs once, unless it returns null.
 */
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Collections.Generic;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Application-wide settings and cached tables.
    /// </summary>
    /// 
    public sealed partial class GlobalSettings
    {
        private FactorNames _listFactors;

        public FactorNames FactorList
        {
            get
            {
                if (_listFactors == null)
                {
                    _listFactors = FactorNames.GetAll();
                }

                return _listFactors;
            }
        }

    }
}
