using System;
using System.Data;
using System.Linq;
using CALDARIO.Common;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Details of a LifeCheck Fault Component
    /// </summary>
    public class FaultComponent
    {
        public int CustomerId { get; set; }
        public int Id { get; set; }
        public int ComponentId { get; set; }
        public int FaultId { get; set; }

        private Component _component;

        [JsonIgnore]
        public Component Component
        {
            get
            {
                // Loaded from ComponentId on first read and cached; changing ComponentId
                // afterwards does not reload it. Qualified with the namespace because inside this
                // class Component also names this property.
                if (_component == null)
                {
                    _component = LifeCheck.Component.Find(ComponentId);
                }

                return _component;
            }
        }

        /// <summary>
        /// Initializes a new fault component linked to the supplied fault.
        /// </summary>
        /// <param name="faultId">The fault this damage is attached to.</param>
        [JsonConstructor]
        public FaultComponent(int faultId, int componentId)
        {
            // Id 0 marks a link not yet stored; Add sets it from the provider.
            CustomerId = 0;
            Id = 0;
            ComponentId = componentId;
            FaultId = faultId;
        }

        /// <summary>
        /// Creates a component fault from the supplied data row.
        /// </summary>
        /// <param name="dataRow">The data row.</param>
        public FaultComponent(DataRow dataRow)
        {
            // If a column read throws, a message box is shown and the object is still returned,
            // keeping the fields assigned before the failure and 0 for the rest.
            try
            {
                Id = dataRow.GetDataColumnValueAsInt("faultcomponent_id");
                CustomerId = dataRow.GetDataColumnValueAsInt("customer_id");
                ComponentId = dataRow.GetDataColumnValueAsInt("icomponent_id");
                FaultId = dataRow.GetDataColumnValueAsInt("fault_id");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception occurred creating a FaultComponent Object, please check database schema.  The message was " + ex.Message);
            }
        }

        /// <summary>
        /// Clone an existing Fault Component.
        /// </summary>
        /// <param name="other">The FaultComponent object to clone.</param>
        public FaultComponent(FaultComponent other)
        {
            // The cached component is not copied; the clone loads its own on first use.
            this.Id = other.Id;
            this.CustomerId = other.CustomerId;
            this.ComponentId = other.ComponentId;
            this.FaultId = other.FaultId;
        }

        /// <summary>
        /// Add this fault component to the database.
        /// </summary>
        public void Add()
        {
            // The insert comes first, and the history entry is written only if it returns. Its
            // text loads the component for part number and life code.
            Id = new LifeCheckDataProvider().FaultComponentAdd(this);

            var history = new FaultHistory(FaultId, FaultHistory.FaultHistoryAction.updated,
                             "Component " + Component.PartNumber + " [" + Component.LifeCode + "] was added");
            history.Add();
        }

        /// <summary>
        /// Delete this fault component from the database.
        /// </summary>
        public void Delete()
        {
            // Delete does not reset Id. The history text needs Component, so a component not yet
            // cached is looked up after the link row is removed.
            new LifeCheckDataProvider().FaultComponentDelete(this);

            var history = new FaultHistory(FaultId, FaultHistory.FaultHistoryAction.updated, "Component " +
                                                Component.PartNumber + " [" + Component.LifeCode + "] was removed");
            history.Add();
        }

        /// <summary>
        /// Get the details of a component fault from the database.
        /// </summary>
        /// <param name="id">The identifier of the component fault to retrieve.</param>
        /// <returns>The loaded component fault.</returns>
        public static FaultComponent GetDetails(int id)
        {
            return new LifeCheckDataProvider().FaultComponentGetDetails(id);
        }
    }

    /// <summary>
    /// Fault Component List class.
    /// </summary>
    public class FaultComponents : System.Collections.Generic.List<FaultComponent>
    {
        /// <summary>
        /// Gets the components.
        /// </summary>
        /// <value>The components.</value>
        public ComponentList Components
        {
            get
            {
                // Built afresh on every read with one Component.Find per entry, in list order.
                // ToString pays that cost on each call.
                ComponentList componentList = new ComponentList();

                foreach (FaultComponent faultComponent in this)
                {
                    componentList.Add(Component.Find(faultComponent.ComponentId));
                }

                return componentList;
            }
        }

        /// <summary>
        /// Finds the fault component for the given component id.
        /// </summary>
        /// <param name="id">The component id.</param>
        /// <returns></returns>
        public FaultComponent FindComponent(int id)
        {
            // Matches on ComponentId, not on the link Id; null when absent.
            return (from fc in this where fc.ComponentId == id select fc).FirstOrDefault();
        }

        /// <summary>
        /// Returns all Fault Component items attached to the given fault.
        /// </summary>
        /// <param name="fault">The fault.</param>
        /// <returns>The fault components attached to the fault.</returns>
        public static FaultComponents GetAll(Fault fault)
        {
            return new LifeCheckDataProvider().EnumerateFaultComponents(fault.Id);
        }

        /// <summary>
        /// Gets the component ids.
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.List<int> GetComponentIds()
        {
            // Same order as the list; duplicate component ids are kept.
            System.Collections.Generic.List<int> ids = new System.Collections.Generic.List<int>();

            foreach (FaultComponent fc in this)
            {
                ids.Add(fc.ComponentId);
            }

            return ids;
        }

        /// <summary>
        /// Returns the component list as a string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder();

            foreach (Component component in Components)
            {
                result.AppendLine(component.ToString());
            }

            return result.ToString();
        }

        /// <summary>
        /// Creates a list from a table of data.
        /// </summary>
        /// <param name="table">The table of data.</param>
        public static FaultComponents FromTable(DataTable table)
        {
            FaultComponents fs = new FaultComponents();

            // Start populating the contents of the fault table
            foreach (DataRow row in table.Rows)
            {
                // One FaultComponent per row in table order; a row whose columns fail to read
                // still yields an entry through the row constructor.
                fs.Add(new FaultComponent(row));
            }

            return fs;
        }
    }
}
