using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Links one component to a template part for a named chassis, recording which component fills
    /// that slot in a given build.
    /// </summary>
    public class BuildTemplateComponent
    {
        [JsonIgnore]
        protected Location Chassis = null;

        [JsonIgnore]
        protected Component _component = null;

        [JsonIgnore]
        protected BuildTemplate _chassistemplate = null;

        [JsonIgnore]
        protected BuildTemplatePart _chassistemplatePart = null;

        /// <summary>
        /// Unique ID for chassis template component
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Name of chassis that is inheriting from a template component
        /// </summary>
        public string ChassisName { get; set; }

        /// <summary>
        /// Chassis template ID in database that this connects to
        /// </summary>
        public int ChassisTemplateId { get; set; }

        /// <summary>
        /// Chassis Template part ID in database that this connects to
        /// </summary>
        public int ChassisTemplatePartId { get; set; }

        /// <summary>
        /// Component ID in database for reference
        /// </summary>
        public int ComponentId { get; set; }

        /// <summary>
        /// Retrieve the chassis template represented in this element
        /// </summary>
        [JsonIgnore]
        public BuildTemplate ChassisTemplate { get { return _chassistemplate ?? (_chassistemplate = BuildTemplate.Get(ChassisTemplateId)); } }

        /// <summary>
        /// Retrieve the chassis template part represented in this element
        /// </summary>
        [JsonIgnore]
        public BuildTemplatePart ChassisTemplatePart { get { return _chassistemplatePart ?? (_chassistemplatePart = BuildTemplatePart.Find(ChassisTemplatePartId)); } }

        /// <summary>
        /// Retrieve (or lazy evaluate) component represented in this object
        /// </summary>
        [JsonIgnore]
        public Component Component { get { return _component ?? (_component = LifeCheck.Component.Find(ComponentId)); } }

        /// <summary>
        /// New Empty chassis template component object
        /// </summary>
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
        /// Create a new chassis template component from given data
        /// </summary>
        /// <param name="chassisname"></param>
        /// <param name="template"></param>
        /// <param name="templatepart"></param>
        /// <param name="component"></param>
        public BuildTemplateComponent(string chassisname, BuildTemplate template, BuildTemplatePart templatepart, Component component)
        {
            // Only the ids are taken; the passed objects are not cached, so the navigation
            // properties load them again on first use.
            Id = 0;
            ChassisName = chassisname;
            ChassisTemplateId = template.Id;
            ChassisTemplatePartId = templatepart.Id;
            ComponentId = component.Id;
            _component = null;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="other"></param>
        public BuildTemplateComponent(BuildTemplateComponent other)
        {
            // This constructor does not run the default one, so only the fields Clone copies are
            // set.
            Clone(other);
        }

        /// <summary>
        /// Populate a chassis template component from a DataRow
        /// </summary>
        /// <param name="dataRow"></param>
        public BuildTemplateComponent(DataRow dataRow)
        {
            // A failure reading the row shows a message box and leaves the object partly filled,
            // with the remaining ids left at 0 rather than stopping the load.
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
                MessageBox.Show("Exception occured creating a ChassisTemplateComponent Object, please check database schema.  The message was " + e.Message);
            }
        }

        /// <summary>
        /// Copy all fields from another chassis template component
        /// </summary>
        /// <param name="other"></param>
        public void Clone(BuildTemplateComponent other)
        {
            Id = other.Id;
            ChassisName = other.ChassisName;
            ChassisTemplateId = other.ChassisTemplateId;
            ChassisTemplatePartId = other.ChassisTemplatePartId;
            ComponentId = other.ComponentId;
        }

        /// <summary>
        /// Add this template type to the database and retrieve its ID
        /// </summary>
        /// <returns></returns>
        public int Add()
        {
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            // Always inserts; there is no check on an existing id, so calling this twice makes two
            // rows.
            Id = dacc.TemplateComponentAdd(this);
            return Id;
        }

        /// <summary>
        /// Modify only the component that this element points at.  Immediately update and commit
        /// to the database.
        /// </summary>
        /// <param name="componentId"></param>
        public void UpdateComponent(int componentId)
        {
            // The cached component is dropped so the Component property reloads for the new id.
            _component = null;
            ComponentId = componentId;
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            dacc.TemplateComponentUpdate(this);
        }

        /// <summary>
        /// Delete this chassis template component from the database.
        /// </summary>
        public void Delete()
        {
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            dacc.ChassisTemplateComponentDelete(this);
        }

        /// <summary>
        /// Returns the chassis template component object that corresponds to the given component.  
        /// </summary>
        /// <param name="component"></param>
        /// <returns></returns>
        public static BuildTemplateComponent Find(Component component)
        {
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            return dacc.GetChassisTemplateComponent(component);
        }

        /// <summary>
        /// Removes all records in the database pointing at the given component.  Used for component deletion.
        /// </summary>
        /// <param name="component"></param>
        public static void RemoveForComponent(Component component)
        {
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            dacc.ChassisTemplateComponentRemoveForComponent(component);
        }
    }
}
