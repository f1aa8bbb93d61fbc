/*
 * Represents a manufacturer record and passes its persistence to LifeCheckDataAccess, which each
 * data method creates afresh for its call. A Manufacturer can be built empty, from a database row,
 * by loading an Id, or as a copy of another. Add and Update choose insert or update by whether Id
 * is 0, and Add stores the Id the insert returns. Manufacturers is a list with linear lookups by
 * name or Id that fills itself from a DataTable through the row constructor.
 */
namespace CALDARIO.LifeCheck
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using CALDARIO.Common;

    [Serializable()]
    public class Manufacturer
    {
        /// <summary>
        /// 0 marks a record not yet stored; Add, Update and the Id constructor branch on it.
        /// </summary>
        public int Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string Region { get; set; }
        public string Postcode { get; set; }
        public string Contact { get; set; }
        public string Email { get; set; }
        public string Telephone { get; set; }
        public string WWW { get; set; }
        public string PaymentTerms { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Starts every text field as an empty string rather than null, with Id 0.
        /// </summary>
        public Manufacturer()
        {
            this.Id = 0;
            this.Name = "";
            this.Address = "";
            this.City = "";
            this.Region = "";
            this.Postcode = "";
            this.Contact = "";
            this.Email = "";
            this.Telephone = "";
            this.Notes = "";
            this.WWW = "";
            this.PaymentTerms = "";
        }
        public Manufacturer(string name)
            : this() { Name = name; }
        /// <summary>
        /// Reads each field from its iManufacturer_ column. Unlike the other constructors it does
        /// not chain to this(), so if a read throws, the fields not yet assigned stay null; the
        /// error is shown in a message box and construction still completes with the partly filled
        /// object.
        /// </summary>
        public Manufacturer(DataRow dataRow)
        {
            try
            {
                this.Id = Utility.GetDataColumnValueAsInt(dataRow, "iManufacturer_id", 0);
                this.Name = Utility.GetDataColumnValueAsString(dataRow, "iManufacturer_name");
                this.Address = Utility.GetDataColumnValueAsString(dataRow, "iManufacturer_address");
                this.City = Utility.GetDataColumnValueAsString(dataRow, "iManufacturer_city");
                this.Region = Utility.GetDataColumnValueAsString(dataRow, "iManufacturer_region");
                this.Postcode = Utility.GetDataColumnValueAsString(dataRow, "iManufacturer_postcode");
                this.Contact = Utility.GetDataColumnValueAsString(dataRow, "iManufacturer_contact_name");
                this.Email = Utility.GetDataColumnValueAsString(dataRow, "iManufacturer_contact_email");
                this.Telephone = Utility.GetDataColumnValueAsString(dataRow, "iManufacturer_contact_telephone");
                this.WWW = Utility.GetDataColumnValueAsString(dataRow, "iManufacturer_www");
                this.Notes = Utility.GetDataColumnValueAsString(dataRow, "iManufacturer_notes");
                this.PaymentTerms = Utility.GetDataColumnValueAsString(dataRow, "iManufacturer_terms");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception occured creating a Manufacturer Object, please check database schema.  The message was " + ex.Message);
            }
        }
        /// <summary>
        /// Id 0 keeps the empty defaults without touching the database; any other value loads the
        /// record and copies its fields, with Id set to the requested value.
        /// </summary>
        public Manufacturer(int id)
            : this()
        {
            if (id != 0)
            {
                var da = new LifeCheckDataAccess();
                var other = da.ManufacturerGetDetails(id);
                Id = id;
                Name = other.Name;
                Address = other.Address;
                City = other.City;
                Region = other.Region;
                Postcode = other.Postcode;
                Contact = other.Contact;
                Email = other.Email;
                Telephone = other.Telephone;
                WWW = other.WWW;
                Notes = other.Notes;
                PaymentTerms = other.PaymentTerms;
            }
        }
        /// <summary>
        /// Copies every field; strings are immutable, so sharing them leaves the two objects
        /// independent.
        /// </summary>
        public Manufacturer(Manufacturer other)
            : this()
        {
            Id = other.Id;
            Name = other.Name;
            Address = other.Address;
            City = other.City;
            Region = other.Region;
            Postcode = other.Postcode;
            Contact = other.Contact;
            Email = other.Email;
            Telephone = other.Telephone;
            WWW = other.WWW;
            Notes = other.Notes;
            PaymentTerms = other.PaymentTerms;
        }
        /// <summary>
        /// Inserts only when Id is 0 and keeps the Id returned by the data layer; an object already
        /// stored is updated instead. Add and Update defer to each other on opposite Id tests, so
        /// either ends in exactly one data call.
        /// </summary>
        public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }
            var da = new LifeCheckDataAccess();
            Id = da.ManufacturerAdd(this);
        }
        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }
            var da = new LifeCheckDataAccess();
            da.ManufacturerUpdate(this);
        }
        public void Delete()
        {
            var da = new LifeCheckDataAccess();
            da.ManufacturerDelete(this);
        }
        public int ManufacturerPartsCount()
        {
            var da = new LifeCheckDataAccess();
            return da.ManufacturerPartsCount(this);
        }
        /// <summary>
        /// Both Get overloads read from the database on every call; the int overload is the same
        /// lookup the Id constructor uses.
        /// </summary>
        public static Manufacturer Get(string name)
        {
            var da = new LifeCheckDataAccess();
            return da.ManufacturerGet(name);
        }
        public static Manufacturer Get(int id)
        {
            var da = new LifeCheckDataAccess();
            return da.ManufacturerGetDetails(id);
        }
        /// <summary>
        /// The name is the text shown wherever the object is rendered as a string.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

    }

    /// <summary>
    /// Lookups are linear and return the first match; names compare exactly and case-sensitively.
    /// </summary>
    public class Manufacturers : List<Manufacturer>
    {
        public Manufacturer Find(string Manufacturer)
        {
            foreach (Manufacturer currManufacturer in this)
            {
                if (currManufacturer.Name == Manufacturer)
                    return currManufacturer;
            }
            return null;
        }
        public Manufacturer Find(int id)
        {
            foreach (Manufacturer currManufacturer in this)
            {
                if (currManufacturer.Id == id)
                    return currManufacturer;
            }
            return null;
        }
        /// <summary>
        /// Returns -1 when no name matches, since IndexOf then receives null, as long as the list
        /// holds no null entries.
        /// </summary>
        public int GetIndex(string Manufacturer)
        {
            return IndexOf(Find(Manufacturer));
        }
        /// <summary>
        /// Overload taking a name, beside List.Contains, which compares Manufacturer references.
        /// </summary>
        public bool Contains(string Manufacturer)
        {
            return Find(Manufacturer) != null;
        }
        public static Manufacturers GetAll()
        {
            return new LifeCheckDataAccess().EnumerateManufacturers();
        }
        /// <summary>
        /// Each row goes through the DataRow constructor, so a row that fails to read still adds a
        /// partly filled Manufacturer after its message box.
        /// </summary>
        public static Manufacturers FromTable(DataTable table)
        {
            var final = new Manufacturers();
            foreach (DataRow curRow in table.Rows)
            {
                final.Add(new Manufacturer(curRow));
            }
            return final;
        }

    }
}
