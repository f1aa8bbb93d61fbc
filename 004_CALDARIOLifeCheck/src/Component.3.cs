using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using System.Xml.Linq;
using CALDARIO.Common;

using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck
{
    public partial class Component
    {

        /// <summary>
        /// An unknown status triggers one cache refresh before falling back to a white background,
        /// with no strikeout.
        /// </summary>
        public void GetDisplayCharacteristics(out Color backColor, out Color foreColor, out bool strikeout)
        {
            ComponentStatus componentStatus = GlobalSettings.Instance.Statuses.Find(this.Status); // in theory should be cached
            if (componentStatus == null)
            {
                GlobalSettings.Instance.RefreshCachedTables();
                componentStatus = GlobalSettings.Instance.Statuses.Find(this.Status);
            }
            backColor = componentStatus == null ? Color.White : ColorTranslator.FromHtml(componentStatus.DisplayColor);
            foreColor = Utility.GetContrastColor(backColor);
            strikeout = componentStatus == null ? false : componentStatus.StrikeOut;
        }
    }

}
