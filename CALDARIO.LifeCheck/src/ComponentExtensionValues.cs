/*
 * Stores the value one component has for one component extension, as ids plus a string, and loads
 * the related extension and component on demand. Single values are read, added, updated and
 * deleted through LifeCheckDataProvider; lists are built from DataTables by FromData using column
 * ordinals found once per table. BuildIndex groups a loaded set by component so callers can reach
 * every value for a component without rescanning the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CALDARIO.Common;

using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    public class ComponentExtensionValue
    {
        public int ID { get; set; }
        public int ComponentExtensionID { get; set; }
        public int ComponentID { get; set; }
        public string Value { get; set; }

        private Component _component = null;
        private ComponentExtension _componentextension = null;
        
        public ComponentExtensionValue()
        {
            ID = 0;
            ComponentExtensionID = ComponentID = 0;
            Value = "";
        }
        public ComponentExtensionValue(int componentextensionid, int componentid, string value)
        {
            ID = 0;
            ComponentExtensionID = componentextensionid;
            ComponentID = componentid;
            Value = value;
        }
        /// <summary>
        /// Chains to the default constructor for defaults, then copies every stored field from the
        /// record the data provider returns for id.
        /// </summary>
        public ComponentExtensionValue(int id) : this()
        {
            var dp = new LifeCheckDataProvider();
            var other = dp.GetComponentExtensionValue(id);
            Clone(other);
        }
        public ComponentExtensionValue(ComponentExtensionValue other) : this()
        {
            Clone(other);
        }

        /// <summary>
        /// Dereferences other, so passing null throws NullReferenceException; cached extension and
        /// component objects are not copied.
        /// </summary>
        protected void Clone(ComponentExtensionValue other)
        {
            ID = other.ID;
            ComponentExtensionID = other.ComponentExtensionID;
            ComponentID = other.ComponentID;
            Value = other.Value;
        }

        /// <summary>
        /// Add and Update defer to each other by ID, so either can be used to save: a value with ID
        /// 0 is inserted and gets its new ID, any other is updated. Because each only hands over on
        /// the opposite condition, the chain ends after one hop.
        /// </summary>
        public int Add()
        {
            if (ID != 0) return Update();

            var dp = new LifeCheckDataProvider();
            ID = dp.ComponentExtensionValueAdd(this);
            return ID;
        }
        /// <summary>
        /// Returns 0 after an update, but the new ID when ID was 0 and the call went to Add; a new
        /// value saved with Update returns, say, 42, and a second Update then returns 0.
        /// </summary>
        public int Update()
        {
            if (ID == 0) return Add();

            var dp = new LifeCheckDataProvider();
            dp.ComponentExtensionValueUpdate(this);
            return 0;
        }
        public void Delete()
        {
            var dp = new LifeCheckDataProvider();
            dp.ComponentExtensionValueDelete(this);
        }
        
        [JsonIgnore]
        public ComponentExtension ComponentExtension
        {
            // Built through the ComponentExtension(int) constructor, which asks the data provider,
            // even when ComponentExtensionID is 0; the result is then cached.
            get
            {
                if (_componentextension == null) _componentextension = new ComponentExtension(ComponentExtensionID);
                return _componentextension;
            }
        }
        [JsonIgnore]
        public Component Component
        {
            // Returns null without a lookup while ComponentID is 0; a null lookup result is not
            // cached, so later reads try again.
            get
            {
                if (_component == null && ComponentID != 0) _component = Component.Find(ComponentID,false);
                return _component;
            }
        }
        /// <summary>
        /// Sets the value by extension name and component id straight through the data provider,
        /// without loading or creating an instance.
        /// </summary>
        public static void SetValue(int componentId, string valueName, string newValue)
        {
            var dp = new LifeCheckDataProvider();
            dp.ComponentExtensionSetValue(componentId, valueName, newValue);
        }

        /// <summary>
        /// Returns null for a null row. When no ordinals are passed they are worked out from the
        /// row's own table, which costs a column scan per call; FromTable passes one shared set
        /// instead.
        /// </summary>
        public static ComponentExtensionValue FromData(System.Data.DataRow dataRow, ComponentExtensionValueColumnIndexes ordinals = null)
        {
            if (dataRow == null) return null;

            if (ordinals == null) ordinals = ComponentExtensionValueColumnIndexes.FromTable(dataRow.Table);

            return new ComponentExtensionValue()
            {
                ID = Utility.GetDataColumnValueAsIntFast(dataRow, ordinals.ID, 0),
                ComponentID = Utility.GetDataColumnValueAsIntFast(dataRow, ordinals.ComponentID, 0),
                ComponentExtensionID = Utility.GetDataColumnValueAsIntFast(dataRow, ordinals.ComponentExtensionID, 0),
                Value = Utility.GetDataColumnValueAsStringFast(dataRow, ordinals.Value, "")
            };
        }
    }

    public class ComponentExtensionValues : List<ComponentExtensionValue>
    {
        public ComponentExtensionValues() { }
        public ComponentExtensionValues(IEnumerable<ComponentExtensionValue> items) : base(items) { }
        public ComponentExtensionValue Find(ComponentExtension ce)
        {
            return this.FirstOrDefault(cev => cev.ComponentExtensionID == ce.Id);
        }
        public ComponentExtensionValue Find(int id)
        {
            return this.FirstOrDefault(cev => cev.ID == id);
        }
        public static ComponentExtensionValues GetComponentExtensionValues(Component forComponent)
        {
            var retval = new ComponentExtensionValues();
            var dp = new LifeCheckDataProvider();
            var datatable = dp.EnumerateComponentExtensionValues(forComponent.Id);
            // No ordinals are passed here, so FromData rebuilds the column index for every row.
            foreach (System.Data.DataRow dataRow in datatable.Rows)
            {
                var componentExtensionValue = ComponentExtensionValue.FromData(dataRow);
                retval.Add(componentExtensionValue);
            }
            return retval;
        }

        public static ComponentExtensionValues FromTable(System.Data.DataTable table)
        {
            var retval = new ComponentExtensionValues();

            var ord = ComponentExtensionValueColumnIndexes.FromTable(table);
            foreach (System.Data.DataRow dataRow in table.Rows)
            {
                retval.Add(ComponentExtensionValue.FromData(dataRow, ord));
            }

            return retval;
        }

        /// <summary>
        /// Keeps input order within each component's list; values for components 3, 5, 3 give 3
        /// mapped to the first and third values and 5 to the second.
        /// </summary>
        public static Dictionary<int, List<ComponentExtensionValue>> BuildIndex(IEnumerable<ComponentExtensionValue> extensionValues)
        {
            // Index for quick lookups by componentId
            var dict = new Dictionary<int, List<ComponentExtensionValue>>();

            foreach (ComponentExtensionValue cev in extensionValues)
            {
                if (!dict.TryGetValue(cev.ComponentID, out var list))
                {
                    list = new List<ComponentExtensionValue>();
                    dict[cev.ComponentID] = list;
                }
                list.Add(cev);
            }

            return dict;
        }
    }

    /// <summary>
    /// Index pointing into column indexes of columns in the DataTable corresponding to db columns of the same name
    /// </summary>
    public class ComponentExtensionValueColumnIndexes
    {
        public int ID;
        public int ComponentID;
        public int ComponentExtensionID;
        public int Value;

        public static ComponentExtensionValueColumnIndexes FromTable(DataTable table)
        {
            int GetOrdinal(string name)
            {
                if (!table.Columns.Contains(name)) return -1;
                return table.Columns[name].Ordinal;
            }

            return new ComponentExtensionValueColumnIndexes()
            {
                ID = GetOrdinal("icomponentextensionvalue_id"),
                ComponentID = GetOrdinal("icomponent_id"),
                ComponentExtensionID= GetOrdinal("icomponentextension_id"),
                Value = GetOrdinal("icomponentextensionvalue_value")
            };
        }
    }


}
