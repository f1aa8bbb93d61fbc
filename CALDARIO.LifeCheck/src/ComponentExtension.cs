/*
 * Describes a named, typed extra field that components can carry, and saves it through
 * LifeCheckDataAccess. Objects come from the default constructor, a database load by id or by
 * name, a copy, or a DataRow, and Clone copies the three stored fields for the load-by-id and copy
 * paths. Add and Update hand off to each other depending on whether Id is still 0, so either call
 * inserts a new record or rewrites an existing one. The value one component holds for this
 * extension is read separately through GetValue.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    public class ComponentExtension
    {
        /// <summary>
        /// Data type enumeration for the extension
        /// </summary>
        public enum DATATYPE
        {
            /// <summary>
            /// FromData casts the stored integer straight to this enum, so renumbering a member
            /// changes what existing rows mean.
            /// </summary>
            STRING = 0,
            INTEGER = 1,
            DATE = 2,
            TIME = 3,
            DATETIME = 4,
            LIST = 5
        }; 

        /// <summary>
        /// Unique ID for component extension
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Name of this component extension
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Data Type of this component extension
        /// </summary>
        public DATATYPE DataType { get; set; }

        /// <summary>
        /// Convert DataType Property into a display string
        /// </summary>
        [JsonIgnore]
        public string DataTypeAsString
        {
            get
            {
                // DATETIME and LIST have no case here, so they fall to the default and read as
                // Unknown, as does any integer that names no member.
                switch (DataType)
                {
                    case DATATYPE.STRING: return "Text";
                    case DATATYPE.INTEGER: return "Numeric";
                    case DATATYPE.DATE: return "Date";
                    case DATATYPE.TIME: return "Time";
                    default: return "Unknown";
                }
            }
        }

        /// <summary>
        /// Simple constructor.
        /// </summary>
        public ComponentExtension()
        {
            Id = 0;
            Name = "";
            DataType = DATATYPE.STRING;
        }

        /// <summary>
        /// Starts from the defaults, then overwrites all three fields with the record the data
        /// layer returns for id.
        /// </summary>
        public ComponentExtension(int id) :
            this()
        {
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            ComponentExtension ce = dacc.GetComponentExtension(id);
            Clone(ce);
            
        }
        public ComponentExtension(ComponentExtension other) :
            this()
        {
            Clone(other);
        }

        protected void Clone(ComponentExtension other)
        {
            this.Id = other.Id;
            this.Name = other.Name;
            this.DataType = other.DataType;
        }

        public int Add() 
        {
            // A record that already has an Id is rewritten rather than inserted again. Update only
            // calls back here when Id is 0, so the two methods cannot loop.
            if (Id != 0)
            {
                return Update();
            }
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            Id = dacc.ComponentExtensionAdd(this);
            return Id;
        }

        public int Update()
        {
            // Returns 0 on both branches. When it falls through to Add, the new key is stored in
            // Id but not returned.
            if (Id == 0)
                Add();
            else
            {
                LifeCheckDataAccess dacc = new LifeCheckDataAccess();
                dacc.ComponentExtensionUpdate(this);
            }
            return 0;
        }

        public void Delete()
        {
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            dacc.ComponentExtensionDelete(this);
        }

        public int InUse()
        {
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            return dacc.ComponentExtensionInUse(this);
        }

        public ComponentExtensionValue GetValue(Component forComponent)
        {
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            return dacc.ComponentExtensionGetValue(this, forComponent);
        }

        /// <summary>
        /// Load the given ComponentExtension object by its name
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ComponentExtension Get(String name)
        {
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            return dacc.GetComponentExtension(name);
        }

        public static ComponentExtension FromData(DataRow dataRow)
        {
            // A stored datatype of 0 maps to STRING. The integer is cast without checking that it
            // names a member, so an unlisted number passes through and DataTypeAsString shows it
            // as Unknown.
            return new ComponentExtension()
            {
                Id = Common.Utility.GetDataColumnValueAsInt(dataRow, "icomponentextension_id", 0),
                Name = Common.Utility.GetDataColumnValueAsString(dataRow, "icomponentextension_name"),
                DataType = (DATATYPE)Common.Utility.GetDataColumnValueAsInt(dataRow, "icomponentextension_datatype", 0)
            };
        }
    }
}
