/*
 * Applies imported life limits to a component, creates history records linked to it, and works out
 * how its status should be drawn. UpdateLimits acts only on positive values that differ from the
 * current ones: it passes life limits to the relife methods and writes service values onto the
 * "Service" check value. GetDisplayCharacteristics looks the status up in the global settings
 * cache and refreshes that cache once if the lookup fails.
 */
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

        public void UpdateLimits(float lifeNewRace, float lifeNewTest, float serviceRace, float serviceTest)
        {
            // A zero or negative value counts as not supplied, so an import of 0 leaves
            // LifeLimit1New as it is.
            if (lifeNewRace > 0 && lifeNewRace != LifeLimit1New)
            {
                RelifeLimit1(lifeNewRace, "Updated via Import");
            }
            if (lifeNewTest > 0 && lifeNewTest != LifeLimit2New)
            {
                RelifeLimit2(lifeNewTest, "Updated via Import");
            }
            // Once either service value is positive, both are compared and written, so serviceRace
            // 5 with serviceTest 0 sets TestNew to 0.
            if (serviceRace > 0 || serviceTest > 0)
            {
                CheckValue serviceCheckValue = GetCheckValue("Service");
                if (serviceCheckValue != null)
                {
                    bool changed = false;
                    if (serviceCheckValue.LifeNew != serviceRace)
                    {
                        serviceCheckValue.LifeNew = serviceRace;
                        changed = true;
                    }
                    if (serviceCheckValue.TestNew != serviceTest)
                    {
                        serviceCheckValue.TestNew = serviceTest;
                        changed = true;
                    }
                    // Update is called only when at least one value actually changed.
                    if (changed)
                        serviceCheckValue.Update();
                }
            }
        }

        public ComponentHistory AddComponentHistory()
        {
            // Only the component and parent links are set here; the caller fills in the other
            // fields.
            return new ComponentHistory { ComponentID = this.Id, ParentID = this.ParentId };
        }

        public void GetDisplayCharacteristics(out Color backColor, out Color foreColor, out bool strikeout)
        {
            ComponentStatus componentStatus = GlobalSettings.Instance.Statuses.Find(this.Status); // in theory should be cached
            if (componentStatus == null)
            {
                // A missed lookup may mean the cached table is stale, so it is reloaded and the
                // lookup is tried once more.
                GlobalSettings.Instance.RefreshCachedTables();
                componentStatus = GlobalSettings.Instance.Statuses.Find(this.Status);
            }
            // An unknown status falls back to a white background with no strikeout.
            backColor = componentStatus == null ? Color.White : ColorTranslator.FromHtml(componentStatus.DisplayColor);
            foreColor = Utility.GetContrastColor(backColor);
            strikeout = componentStatus == null ? false : componentStatus.StrikeOut;
        }
    }

}
