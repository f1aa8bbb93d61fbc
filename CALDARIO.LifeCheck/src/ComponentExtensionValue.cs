/*
 * Holds one component's string value for one extension and saves it through LifeCheckDataAccess.
 * The extension and component objects are fetched from their ids on first read and cached in the
 * two private fields. Add and Update hand off to each other depending on whether ID is 0, so
 * either call saves the value.
 */
using System.Data;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    public class ComponentExtensionValue
    {
        /// <summary>
        /// Once set, these caches are not refreshed if ComponentID or ComponentExtensionID changes
        /// later, and Clone leaves them untouched.
        /// </summary>
        private Component _component = null;
        private ComponentExtension _componentextension = null;


        public int ID { get; set; }
        public int ComponentExtensionID { get; set; }
        public int ComponentID { get; set; }
        public string Value { get; set; }
        
        [JsonIgnore]
        public ComponentExtension ComponentExtension
        {
            get
            {
                // Unlike Component below, this getter does not check for an id of 0, so the first
                // read asks the data layer even when ComponentExtensionID is unset.
                if (_componentextension == null)
                {
                    _componentextension = new ComponentExtension(ComponentExtensionID);
                }
                return _componentextension;
            }
        }

        [JsonIgnore]
        public Component Component
        {
            get
            {
                // An id of 0 skips the lookup and returns null. The null is not cached, so each
                // later read checks again.
                if (_component == null && ComponentID != 0)
                {
                    _component = LifeCheck.Component.Find(ComponentID);
                }
                return _component;
            }
        }

        /// <summary>
        /// Simple constructor.
        /// </summary>
        public ComponentExtensionValue()
        {
            ID = 0;
            ComponentExtensionID = ComponentID = 0;
            Value = "";
        }

        /// <summary>
        /// ID stays 0, so the object counts as unsaved and Add inserts it.
        /// </summary>
        public ComponentExtensionValue(int componentextensionid, int componentid, string value)
        {
            ID = 0;
            ComponentExtensionID = componentextensionid;
            ComponentID = componentid;
            Value = value;
        }

        /// <summary>
        /// Loads the record by its key and copies its fields over the defaults.
        /// </summary>
        public ComponentExtensionValue(int id) : 
            this()
        {
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            ComponentExtensionValue ce = dacc.GetComponentExtensionValue(id);
            Clone(ce);
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="other"></param>
        public ComponentExtensionValue(ComponentExtensionValue other) :
            this()
        {
            Clone(other);
        }

        protected void Clone(ComponentExtensionValue other)
        {
            ID = other.ID;
            ComponentExtensionID = other.ComponentExtensionID;
            ComponentID = other.ComponentID;
            Value = other.Value;
        }

        public int Add()
        {
            // An existing ID sends the call to Update, which then returns 0 rather than the ID.
            if (ID != 0)
            {
                return Update();
            }
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            ID = dacc.ComponentExtensionValueAdd(this);
            return ID;
        }

        public int Update()
        {
            if (ID == 0)
            {
                // Passes back Add's result, so saving a new value through Update also returns its
                // new key.
                return Add();
            }
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            dacc.ComponentExtensionValueUpdate(this);
            return 0;
        }

        public void Delete()
        {
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            dacc.ComponentExtensionValueDelete(this);
        }

        public static ComponentExtensionValue FromData(DataRow dataRow)
        {
            // Each column maps onto one of the four stored fields. The cached objects stay unset
            // and load on first use.
            return new ComponentExtensionValue()
            {
                ID = Common.Utility.GetDataColumnValueAsInt(dataRow, "icomponentextensionvalue_id", 0),
                ComponentID = Common.Utility.GetDataColumnValueAsInt(dataRow, "icomponent_id", 0),
                ComponentExtensionID = Common.Utility.GetDataColumnValueAsInt(dataRow, "icomponentextension_id", 0),
                Value = Common.Utility.GetDataColumnValueAsString(dataRow, "icomponentextensionvalue_value")
            };
        }

    }
}
