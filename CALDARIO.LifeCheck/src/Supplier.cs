/*
 * Holds a supplier's contact, payment and bank details. A supplier is loaded from a DataRow,
 * fetched by id or name through LifeCheckDataProvider, or copied through Clone. Country and
 * supplier type are stored as ids and resolved into new objects on every read, with zero meaning
 * not set. Add inserts only unsaved suppliers and takes the returned key as Id; Update falls back
 * to Add; Delete is skipped while any purchase order counts against the supplier. Payment method
 * and payment days also have display-text helpers.
 */
using System;
using System.Data;
using System.Windows.Forms;

using CALDARIO.Common;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    [Serializable()]
    public class Supplier
    {
        #region Variable declarations

        /// <summary>
        /// Enum values index _paymentMethods below and are read from the database as integers, so
        /// the order of both must stay in step.
        /// </summary>
        public enum PAYMENT_METHODS { creditcard, cash, banktransfer, credit, other };

        /// <summary>
        /// Display text for each PAYMENT_METHODS value at the same position. A new method needs its
        /// text added here at the matching index.
        /// </summary>
        private static readonly string[] _paymentMethods = new string[] { "Credit Card", "Cash", "Bank Transfer", "Credit", "Other" };

        #endregion

        #region Constructors

        /// <summary>
        /// Defaults are 30 payment days and bank transfer; both ids are zero and every text field
        /// is empty.
        /// </summary>
        public Supplier()
        {
            Id = 0;
            Name = "";
            Address = "";
            City = "";
            Region = "";
            Postcode = "";
            Contact = "";
            Email = "";
            Telephone = "";
            WWW = "";
            Notes = "";
            PaymentDays = 30;
            PaymentMethod = PAYMENT_METHODS.banktransfer;
            Code = "";
            CountryId = 0;
            SupplierTypeID = 0;
            BankAddress = "";
            BankIban = "";
            BankName = "";
            BankSwift = "";
            BankVat = "";
        }
        public Supplier(string name)
            : this()
        {
            Name = name;
        }
        public Supplier(DataRow dataRow)
            : this()
        {
            // A failing column read shows a message box and leaves defaults in any field not yet
            // read.
            try
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "isupplier_id", 0);
                Name = Utility.GetDataColumnValueAsString(dataRow, "isupplier_name");
                Address = Utility.GetDataColumnValueAsString(dataRow, "isupplier_address");
                City = Utility.GetDataColumnValueAsString(dataRow, "isupplier_city");
                Region = Utility.GetDataColumnValueAsString(dataRow, "isupplier_region");
                Postcode = Utility.GetDataColumnValueAsString(dataRow, "isupplier_postcode");
                Contact = Utility.GetDataColumnValueAsString(dataRow, "isupplier_contact_name");
                Email = Utility.GetDataColumnValueAsString(dataRow, "isupplier_contact_email");
                Telephone = Utility.GetDataColumnValueAsString(dataRow, "isupplier_contact_telephone");
                WWW = Utility.GetDataColumnValueAsString(dataRow, "isupplier_www");
                Notes = Utility.GetDataColumnValueAsString(dataRow, "isupplier_notes");
                // The default passed here is 0, which PaymentDaysAsString shows as on receipt, not
                // the 30 of a new supplier.
                PaymentDays = Utility.GetDataColumnValueAsInt(dataRow, "isupplier_payment_days", 0);
                // The stored integer is cast straight to the enum, so 0 selects creditcard. A
                // value outside the enum's range stays an undefined enum value, and
                // GetPaymentMethod throws for it.
                PaymentMethod = (PAYMENT_METHODS) Utility.GetDataColumnValueAsInt(dataRow, "isupplier_payment_method", 0);
                Code = Utility.GetDataColumnValueAsString(dataRow, "isupplier_code");
                BankAddress = Utility.GetDataColumnValueAsString(dataRow, "isupplier_bank_address");
                BankIban = Utility.GetDataColumnValueAsString(dataRow, "isupplier_bank_iban");
                BankName = Utility.GetDataColumnValueAsString(dataRow, "isupplier_bank_name");
                BankSwift = Utility.GetDataColumnValueAsString(dataRow, "isupplier_bank_swift");
                BankVat = Utility.GetDataColumnValueAsString(dataRow, "isupplier_bank_vat");
                CountryId = Utility.GetDataColumnValueAsInt(dataRow, "icountry_id", 0);
                SupplierTypeID = Utility.GetDataColumnValueAsInt(dataRow, "isuppliertype_id", 0);
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception occurred creating a SUPPLIER Object, please check database schema.  The message was " + e.Message);
            }
        }
        public Supplier(int id)
            : this()
        {
            // If the provider finds no supplier, all defaults remain with Id zero, so a later Add
            // inserts it as new.
            if (id != 0)
            {
                LifeCheckDataProvider dp = new LifeCheckDataProvider();
                Supplier f = dp.SupplierGet(id);
                if (f != null)
                    Clone(f);
            }
        }
        public Supplier(Supplier other)
            : this()
        {
            Clone(other);
        }

        /// <summary>
        /// Copies every stored property, Id included; both the copy constructor and the id
        /// constructor use it.
        /// </summary>
        protected void Clone(Supplier other)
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
            PaymentDays = other.PaymentDays;
            PaymentMethod = other.PaymentMethod;
            Code = other.Code;
            CountryId = other.CountryId;
            SupplierTypeID = other.SupplierTypeID;
            BankAddress = other.BankAddress;
            BankIban = other.BankIban;
            BankName = other.BankName;
            BankSwift = other.BankSwift;
            BankVat = other.BankVat;
        }

        #endregion


        #region Properties

        public int Id { get; set; }

        public string Name { get; set; }

        public string Address { get; set; }
        public string City { get; set; }
        public string Region { get; set; }
        public string Postcode { get; set; }

        public int CountryId { get; set; }
        
        /// <summary>
        /// Nothing is cached: each read constructs a new Country from CountryId, and zero gives
        /// null. Excluded from JSON.
        /// </summary>
        [JsonIgnore]
        public Country Country
        {
            get
            {
                // note: coutnry 0 should be not set!
                if( CountryId == 0 )
                    return null;
                
                return new Country(CountryId);
            }
        }
        public string Contact { get; set; }
        public string Email { get; set; }
        public string Telephone { get; set; }
        public string WWW { get; set; }
        public string Notes { get; set; }

        public string Code { get; set; }
        public int PaymentDays { get; set; }
        public PAYMENT_METHODS PaymentMethod { get; set; }

        public string BankVat { get; set; }
        public string BankIban { get; set; }
        public string BankSwift { get; set; }
        public string BankAddress { get; set; }
        public string BankName { get; set; }


        public int SupplierTypeID { get; set; }
        /// <summary>
        /// Like Country, builds a new SupplierType on every read and returns null for id zero.
        /// Excluded from JSON.
        /// </summary>
        [JsonIgnore]
        public SupplierType SupplierType
        {
            get
            {
                if( SupplierTypeID == 0 )
                    return null;
                return new SupplierType(SupplierTypeID);
            }
        }


        #endregion

        #region Method definitions

        /// <summary>
        /// Uses the enum's integer as the array index; for example banktransfer, value 2, gives
        /// "Bank Transfer".
        /// </summary>
        public static string GetPaymentMethod(PAYMENT_METHODS pm)
        {
            return _paymentMethods[(int)pm];
        }
        /// <summary>
        /// Looks up a supplier by name through the provider; the matching rules are the provider's.
        /// </summary>
        public static Supplier Get(string name)
        {
            return new LifeCheckDataProvider().SupplierGet(name);
        }

        /// <summary>
        /// An existing supplier is saved through Update(null) and gets 0. A new one gets 0 when the
        /// provider returned a nonzero key, which becomes the Id, and -1 otherwise.
        /// </summary>
        public int Add()
        {
            int retval = -1;

            if (Id != 0)
                return Update(null);

            LifeCheckDataProvider dprov = new LifeCheckDataProvider();
            int result = dprov.SupplierAdd(this);
            if (result != 0)
            {
                Id = result;
                retval = 0;
            }

            return retval;
        }

        /// <summary>
        /// Falls back to Add when Id is zero and returns 0 either way.
        /// </summary>
        public int Update(Supplier oldSupplier)
        {
            LifeCheckDataProvider dprov = new LifeCheckDataProvider();
            if (Id == 0)
            {
                Add();
            }
            else
            {
                dprov.SupplierUpdate(this);
            }
            return 0;
        }
        /// <summary>
        /// Returns without deleting while PurchaseOrderCount is nonzero; SuppliedPartsCount is not
        /// consulted.
        /// </summary>
        public void Delete()
        {
            if (PurchaseOrderCount() != 0)
                return;
            
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            dp.SupplierDelete(this);
        }
        /// <summary>
        /// Each count is a fresh provider query; nothing is cached on the supplier.
        /// </summary>
        public int PurchaseOrderCount()
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            int count = dp.SupplierPurchaseOrderCount(this);
            return count;
        }
        public int SuppliedPartsCount()
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            int count = dp.SupplierPartsCount(this);
            return count;
        }

        /// <summary>
        /// Returns the value of PaymentDays as a string, using terms acceptable to the purchasing procedure.
        /// </summary>
        /// <returns></returns>
        public string PaymentDaysAsString()
        {
            // -1 means payment on order and 0 on receipt. Any other value, for example 45, gives
            // "Net 45 Days", and negatives other than -1 also take that branch.
            if (PaymentDays == -1)
                return "On Order";
            if (PaymentDays == 0)
                return "On Receipt";
            else return "Net " + PaymentDays.ToString() + " Days";
        }

        public override string ToString()
        {
            return Name;
        }
        #endregion
    }
}
