using System;
using System.Data;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// A component attached to a fault.
    /// </summary>
    public class FaultComponent
    {
        private Component _component;

        public int CustomerId
        {
            get; set;
        }

        /// <summary>
        /// The record id.
        /// </summary>
        public int Id
        {
            get; set;
        }

        /// <summary>
        /// The component id.
        /// </summary>
        public int ComponentId
        {
            get; set;
        }

        /// <summary>
        /// The fault id that the component is attached too.
        /// </summary>
        public int FaultId
        {
            get; set;
        }

        // Not meant to be Json
        [Newtonsoft.Json.JsonIgnore]
        public Component Component
        {
            // Looked up and cached on first access. A null result is not cached.
            get { return _component ?? (_component = Component.Find(ComponentId)); }
        }

        /// <summary>
        /// Initialise a component part for a fault.
        /// </summary>
        /// <param name="faultId">the fault id.</param>
        /// <param name="componentId">the component id.</param>
        public FaultComponent(int faultId, int componentId)
        {
            CustomerId = 0;
            Id = 0;
            ComponentId = componentId;
            FaultId = faultId;
        }

        /// <summary>
        /// Create a FaultComponent from details stored in the database.
        /// </summary>
        /// <param name="dataRow">the component details from the database.</param>
        public FaultComponent(DataRow dataRow)
        {
            try
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "faultcomponent_id");
                CustomerId = Utility.GetDataColumnValueAsInt(dataRow, "customer_id");
                ComponentId = Utility.GetDataColumnValueAsInt(dataRow, "icomponent_id");
                FaultId = Utility.GetDataColumnValueAsInt(dataRow, "fault_id");
            }
            catch (Exception ex)
            {
                // A schema error only shows a message box, and the object stays partly filled,
                // with the remaining fields at 0.
                MessageBox.Show("Exception occured creating a FaultComponent Object, please check database schema.  The message was " + ex.Message);
            }
        }

        /// <summary>
        /// Copy constructor for a fault component
        /// </summary>
        /// <param name="other">the source to copy from.</param>
        public FaultComponent(FaultComponent other)
        {
            Id = other.Id;
            CustomerId = other.CustomerId;
            ComponentId = other.ComponentId;
            FaultId = other.FaultId;
        }

        /// <summary>
        /// Adds this component to a fault.
        /// </summary>
        public void Add()
        {
            // The record is stored first so the history entry follows a successful insert.
            // Building the description reads Component and throws if it is null.
            Id = new LifeCheckDataAccess().FaultComponentAdd(this);

            // Add a Fault History record
            var history = new FaultHistory(FaultId, FaultHistory.FaultHistoryAction.updated, ($"Component {this.Component.PartNumber} [{this.Component.LifeCode}] was added"));
            history.Add();

        }

        /// <summary>
        /// Delete this component from a fault.
        /// </summary>
        public void Delete()
        {
            // Because Component is cached, it must still resolve here, after the record itself has
            // been deleted.
            new LifeCheckDataAccess().FaultComponentDelete(this);

            // Add a Fault History record
            var history = new FaultHistory(FaultId, FaultHistory.FaultHistoryAction.updated, ($"Component {this.Component.PartNumber} [{ this.Component.LifeCode }] was removed"));
            history.Add();
        }

        public static FaultComponent GetDetails(int id)
        {
            return new LifeCheckDataAccess().FaultComponentGetDetails(id);
        }
    }
}
