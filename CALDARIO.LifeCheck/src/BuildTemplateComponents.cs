/*
 * Links one component to one part of a build template for a named chassis, keeping only ids as
 * stored data and loading the linked template, template part and component on demand. Instances
 * come from a DataRow, another instance or explicit ids, and are saved, changed and removed
 * through LifeCheckDataProvider, which supplies Id on Add. BuildTemplateComponents is a plain list
 * of these links with lookups by Id, ComponentId or template part, and FromTable turns a query
 * result into such a list, one row per link.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using CALDARIO.Common;

using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    public class BuildTemplateComponent
    {
        public int Id { get; set; }
        public string ChassisName { get; set; }
        public int ChassisTemplateId { get; set; }
        public int ChassisTemplatePartId { get; set; }
        public int ComponentId { get; set; }

        [JsonIgnore]
        protected Location Chassis = null;
        [JsonIgnore]
        protected Component _component = null;
        [JsonIgnore]
        protected BuildTemplate _chassistemplate = null;
        [JsonIgnore]
        protected BuildTemplatePart _chassistemplatePart = null;

        public BuildTemplateComponent()
        {
            Id = 0;
            ChassisName = "";
            ChassisTemplateId = 0;
            ChassisTemplatePartId = 0;
            ComponentId = 0;
            _component = null;
        }
        /// <summary>
        /// Copies only the ids of the template, part and component; the objects themselves are not
        /// kept, so the lazy properties load them again by id on first use.
        /// </summary>
        public BuildTemplateComponent(string chassisname, BuildTemplate template, BuildTemplatePart templatepart, Component component)
        {
            Id = 0;
            ChassisName = chassisname;
            ChassisTemplateId = template.Id;
            ChassisTemplatePartId = templatepart.Id;
            ComponentId = component.Id;
            _component = null;
        }
        public BuildTemplateComponent(BuildTemplateComponent other)
        {
            Clone(other);
        }
        /// <summary>
        /// If reading a column throws, a message box is shown and the fields not yet read keep
        /// their defaults (0, or null for ChassisName), so a partly filled object is still
        /// returned.
        /// </summary>
        public BuildTemplateComponent(System.Data.DataRow dataRow)
        {
            try
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "ichassistemplatecomponent_id", 0);
                ChassisName = Utility.GetDataColumnValueAsString(dataRow, "ichassistemplatecomponent_chassisname");
                ChassisTemplateId = Utility.GetDataColumnValueAsInt(dataRow, "ichassistemplate_id", 0);
                ChassisTemplatePartId = Utility.GetDataColumnValueAsInt(dataRow, "ichassistemplatepart_id", 0);
                ComponentId = Utility.GetDataColumnValueAsInt(dataRow, "icomponent_id", 0);
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception occurred creating a ChassisTemplateComponent Object, please check database schema.  The message was " + e.Message);
            }
        }

        /// <summary>
        /// Copies the five stored values only; the cached template, part and component objects are
        /// left as they are.
        /// </summary>
        public void Clone(BuildTemplateComponent other)
        {
            Id = other.Id;
            ChassisName = other.ChassisName;
            ChassisTemplateId = other.ChassisTemplateId;
            ChassisTemplatePartId = other.ChassisTemplatePartId;
            ComponentId = other.ComponentId;
        }

        /// <summary>
        /// Id is replaced with whatever the data provider returns for the new record.
        /// </summary>
        public int Add()
        {
            var dp = new LifeCheckDataProvider();
            Id = dp.TemplateComponentAdd(this);
            return Id;
        }
        public void UpdateComponent(int componentId)
        {
            // Clearing the cache makes the Component property load the component for the new id
            // instead of returning the previous one.
            _component = null;
            ComponentId = componentId;
            var dp = new LifeCheckDataProvider();
            dp.TemplateComponentUpdate(this);
        }
        public void Delete()
        {
            var dp = new LifeCheckDataProvider();
            dp.ChassisTemplateComponentDelete(this);
        }

        /// <summary>
        /// JsonIgnore keeps serializers from reading this getter, which would otherwise load the
        /// template for every serialized link. A null result is not cached, so each later read
        /// tries again.
        /// </summary>
        [JsonIgnore]
        public BuildTemplate ChassisTemplate
        {
            get
            {
                return _chassistemplate ?? (_chassistemplate = BuildTemplate.Get(ChassisTemplateId));
            }
        }

        [JsonIgnore]
        public BuildTemplatePart ChassisTemplatePart
        {
            get
            {
                return _chassistemplatePart ?? (_chassistemplatePart = BuildTemplatePart.Find(ChassisTemplatePartId));
            }
        }
        [JsonIgnore]
        public Component Component
        {
            get
            {
                return _component ?? (_component = Component.Find(ComponentId,false));
            }
        }
        public static BuildTemplateComponent Find(Component component)
        {
            var dp = new LifeCheckDataProvider();
            return dp.GetChassisTemplateComponent(component);
        }
        public static void RemoveForComponent(Component component)
        {
            var dp = new LifeCheckDataProvider();
            dp.ChassisTemplateComponentRemoveForComponent(component);
        }
    }

    public class BuildTemplateComponents : List<BuildTemplateComponent>
    {
        public BuildTemplateComponent Find(int thisId)
        {
            return this.FirstOrDefault(thisChassisTemplateComponent => thisChassisTemplateComponent.Id == thisId);
        }
        public BuildTemplateComponent FindComponent(int componentId)
        {
            return this.FirstOrDefault(thisChassisTemplateComponent => thisChassisTemplateComponent.ComponentId == componentId);
        }
        /// <summary>
        /// Scans from the end, so when several entries share the part id the last one wins; with
        /// part ids 5, 5, 7 in that order, asking for 5 returns the second entry. Find and
        /// FindComponent return the first match instead.
        /// </summary>
        public BuildTemplateComponent FindChassisTemplatePart(int chassistemplatepartId)
        {
            for (int i = this.Count - 1; i >= 0; --i)
            {
                BuildTemplateComponent ctc = this[i];
                if (ctc.ChassisTemplatePartId == chassistemplatepartId) return ctc;
            }
            return null;
        }
        /// <summary>
        /// Removes the link's record through the data provider first and then from this list; only
        /// the single entry FindChassisTemplatePart picks is removed, and false means no entry
        /// matched.
        /// </summary>
        public bool Delete(BuildTemplatePart forTemplatePart)
        {
            var target = FindChassisTemplatePart(forTemplatePart.Id);
            if (target != null)
            {
                target.Delete();
                this.Remove(target);
                return true;
            }
            return false;
        }
        public static BuildTemplateComponents GetAll(BuildTemplate template, Location chassis)
        {
            var dp = new LifeCheckDataProvider();
            return dp.EnumerateTemplateComponents(template, chassis);
        }
        /// <summary>
        /// Each row becomes one link in table order, including rows whose values could not all be
        /// read.
        /// </summary>
        public static BuildTemplateComponents FromTable(DataTable table)
        {
            var retval = new BuildTemplateComponents();
            foreach (DataRow dataRow in table.Rows)
            {
                retval.Add(new BuildTemplateComponent(dataRow));
            }

            // When rows share a ChassisTemplatePartId the last one is kept, and when they share a
            // ComponentId the first one is kept, as the Find methods do. Both maps reflect the list only as
            // loaded. Add, Remove and Delete do not update them.
            retval._mapByChassisTemplatePartId = retval
                .Where(c => c != null)
                .GroupBy(c => c.ChassisTemplatePartId)
                .ToDictionary(g => g.Key, g => g.Last());

            retval._mapByComponentId = retval
                .Where(c => c != null)
                .GroupBy(c => c.ComponentId)
                .ToDictionary(g => g.Key, g => g.First());
            return retval;
        }

        private Dictionary<int, BuildTemplateComponent> _mapByChassisTemplatePartId;
        private Dictionary<int, BuildTemplateComponent> _mapByComponentId;
    }
}
