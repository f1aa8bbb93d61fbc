/*
 * Defines a named, typed extra field that components can carry, and a list of such definitions
 * loaded through LifeCheckDataProvider. A definition is saved with an Add/Update hand-off by Id,
 * and its value for a given component is fetched on request. DataTypeAsString gives the display
 * name of each data type, and FromData turns query rows into definitions using column ordinals
 * worked out once per table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CALDARIO.Common;

using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    public class ComponentExtension
    {
        /// <summary>
        /// The trailing names are aliases sharing the numbers of the main members, so Numeric and
        /// NUMERIC equal INTEGER and DataTypeAsString treats them the same.
        /// </summary>
        public enum DATATYPE
        {
            STRING,         // 0
            INTEGER,        // 1
            DATE,           // 2
            TIME,           // 3
            CHECKBOX,       // 4
            URL,            // 5
            Text = STRING, Numeric = INTEGER, NUMERIC = INTEGER, DateTime = DATE, Checkbox = CHECKBOX
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public DATATYPE DataType { get; set; }
        public bool Mandatory { get; set; }
        /// <summary>
        /// Mandatory is not set here and so starts false.
        /// </summary>
        public ComponentExtension()
        {
            Id = 0;
            Name = "";
            DataType = DATATYPE.STRING;
        }
        /// <summary>
        /// Fills the fields from the record the data provider returns for id; Clone dereferences
        /// it, so a null result throws.
        /// </summary>
        public ComponentExtension(int id) : this()
        {
            var dp = new LifeCheckDataProvider();
            var other = dp.GetComponentExtension(id);
            Clone(other);
        }
        public ComponentExtension(ComponentExtension other) : this()
        {
            Clone(other);
        }

        protected void Clone(ComponentExtension other)
        {
            Id = other.Id;
            Name = other.Name;
            DataType = other.DataType;
            Mandatory = other.Mandatory;
        }

        public int Add()
        {
            if (Id != 0) return Update();

            var dp = new LifeCheckDataProvider();
            Id = dp.ComponentExtensionAdd(this);
            return Id;
        }
        /// <summary>
        /// Unlike Add, this always returns 0, even when Id was 0 and the record was inserted; read
        /// Id afterwards for the new value.
        /// </summary>
        public int Update()
        {
            if (Id == 0)
            {
                Add();
            }
            else
            {
                var dp = new LifeCheckDataProvider();
                dp.ComponentExtensionUpdate(this);
            }
            return 0;
        }
        public void Delete()
        {
            var dp = new LifeCheckDataProvider();
            dp.ComponentExtensionDelete(this);
        }
        public int InUse()
        {
            var dp = new LifeCheckDataProvider();
            return dp.ComponentExtensionInUse(this);
        }
        /// <summary>
        /// Queries the data provider on every call; nothing is cached on this object.
        /// </summary>
        public ComponentExtensionValue GetValue(Component forComponent)
        {
            var dp = new LifeCheckDataProvider();
            var cev = dp.ComponentExtensionGetValue(this, forComponent);
            return cev;
        }
        /// <summary>
        /// Looks the definition up by name through the data provider, unlike
        /// ComponentExtensionList.Find(string), which only searches a loaded list.
        /// </summary>
        public static ComponentExtension Get(string name)
        {
            var dp = new LifeCheckDataProvider();
            return dp.GetComponentExtension(name);
        }
        /// <summary>
        /// Only the six main members have names; any other number, such as 9 cast to DATATYPE,
        /// gives "Unknown".
        /// </summary>
        public static string DataTypeAsString(DATATYPE datatype)
        {
            switch (datatype)
            {
                case DATATYPE.STRING:
                    return "Text";
                case DATATYPE.INTEGER:
                    return "Numeric";
                case DATATYPE.DATE:
                    return "Date";
                case DATATYPE.TIME:
                    return "Time";
                case DATATYPE.CHECKBOX:
                    return "Checkbox";
                case DATATYPE.URL:
                    return "URL";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// The stored integer is cast to DATATYPE without a range check, so an unlisted number is
        /// kept as is and shows as "Unknown" in DataTypeAsString. With no ordinals passed, they are
        /// worked out from the row's table on each call.
        /// </summary>
        public static ComponentExtension FromData(System.Data.DataRow dataRow, ComponentExtensionColumnIndexes ord = null)
        {
            if (dataRow == null) return null;

            if (ord == null) ord = ComponentExtensionColumnIndexes.FromTable(dataRow.Table);

            return new ComponentExtension()
            {
                Id = Utility.GetDataColumnValueAsIntFast(dataRow, ord.Id, 0),
                Name = Utility.GetDataColumnValueAsStringFast(dataRow, ord.Name, ""),
                DataType = (DATATYPE)Utility.GetDataColumnValueAsIntFast(dataRow, ord.DataType, 0),
                Mandatory = Utility.GetDataColumnValueAsBoolFast(dataRow, ord.Mandatory, false)
            };
        }

    }

    public class ComponentExtensionList : List<ComponentExtension>
    {
        public ComponentExtensionList() { }
        public ComponentExtension Find(int thisID)
        {
            foreach (ComponentExtension ex in this)
            {
                if (ex.Id == thisID) return ex;
            }
            return null;
        }
        /// <summary>
        /// Compares with ==, an exact, case-sensitive match, and returns the first definition with
        /// that name or null.
        /// </summary>
        public ComponentExtension Find(string name)
        {
            return this.FirstOrDefault(ex => ex.Name == name);
        }
        public static ComponentExtensionList GetAll()
        {
            var dp = new LifeCheckDataProvider();
            return dp.EnumerateComponentExtensions();
        }

        public static ComponentExtensionList FromTable(System.Data.DataTable table)
        {
            var retval = new ComponentExtensionList();

            var ord = ComponentExtensionColumnIndexes.FromTable(table);
            foreach (System.Data.DataRow dataRow in table.Rows)
            {
                retval.Add(ComponentExtension.FromData(dataRow,ord));
            }

            return retval;
        }
    }

    /// <summary>
    /// Index pointing into column indexes of columns in the DataTable corresponding to db columns of the same name
    /// </summary>
    public class ComponentExtensionColumnIndexes
    {
        public int Id;
        public int Name;
        public int DataType;
        public int Mandatory;

        /// <summary>
        /// A column missing from the table gets -1 rather than an exception.
        /// </summary>
        public static ComponentExtensionColumnIndexes FromTable(DataTable table)
        {
            int GetOrdinal(string name)
            {
                if (!table.Columns.Contains(name)) return -1;
                return table.Columns[name].Ordinal;
            }

            return new ComponentExtensionColumnIndexes()
            {
                Id = GetOrdinal("icomponentextension_id"),
                Name = GetOrdinal("icomponentextension_name"),
                DataType = GetOrdinal("icomponentextension_datatype"),
                Mandatory = GetOrdinal("icomponentextension_mandatory")
            };
        }
    }
}
