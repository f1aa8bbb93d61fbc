/*
 * Holds a supplier's contact, payment and bank details, plus the ids of its country and supplier
 * type, and saves them through LifeCheckDataAccess. Objects start with empty strings, 30 payment
 * days and bank transfer, and are then filled from a DataRow, from the database by id or name, or
 * copied with Clone. Add inserts when Id is 0 and otherwise calls Update, and Update calls Add for
 * Id 0. Delete is refused while PurchaseOrderCount is nonzero. Payment method and payment days
 * both have text forms for display.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALDARIO.Common;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    [Serializable]
    public class Supplier
    {
        /// <summary>
        /// Enum values are used as indexes into _paymentMethods, so both must keep the same order
        /// and length. The DataRow constructor reads this value as an integer.
        /// </summary>
        public enum PAYMENT_METHODS { creditcard, cash, banktransfer, credit, other };

        /// <summary>
        /// Display text for each PAYMENT_METHODS value, at the position equal to that value's
        /// integer.
        /// </summary>
        private static readonly string[] _paymentMethods = { "Credit Card", "Cash", "Bank Transfer", "Credit", "Other" };

        public int Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string Region { get; set; }
        public string Postcode { get; set; }
        public int CountryId { get; set; }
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
        /// No cache: each read builds a new Country from CountryId, and a CountryId of 0 gives
        /// null.
        /// </summary>
        [JsonIgnore]
        public Country Country
        {
            get
            {
                if (CountryId == 0)
                {
                    return null;
                }
                return new Country(CountryId);
            }
        }

        /// <summary>
        /// Same pattern as Country: each read builds a new SupplierType, and a SupplierTypeID of 0
        /// gives null.
        /// </summary>
        [JsonIgnore]
        public SupplierType SupplierType
        {
            get
            {
                if (SupplierTypeID == 0)
                {
                    return null;
                }
                return new SupplierType(SupplierTypeID);
            }
        }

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

        public Supplier(string name) : this()
        {
            Name = name;
        }

        /// <summary>
        /// The payment method integer is cast to the enum without a range check. A failed column
        /// read shows a message box, and the fields after it keep the defaults from this().
        /// </summary>
        public Supplier(DataRow dataRow) : this()
        {
            try
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "isupplier_id",0);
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
                PaymentDays = Utility.GetDataColumnValueAsInt(dataRow, "isupplier_payment_days",0);
                PaymentMethod = (PAYMENT_METHODS)Utility.GetDataColumnValueAsInt(dataRow, "isupplier_payment_method",0);
                Code = Utility.GetDataColumnValueAsString(dataRow, "isupplier_code");

                BankAddress = Utility.GetDataColumnValueAsString(dataRow, "isupplier_bank_address");
                BankIban = Utility.GetDataColumnValueAsString(dataRow, "isupplier_bank_iban");
                BankName = Utility.GetDataColumnValueAsString(dataRow, "isupplier_bank_name");
                BankSwift = Utility.GetDataColumnValueAsString(dataRow, "isupplier_bank_swift");
                BankVat = Utility.GetDataColumnValueAsString(dataRow, "isupplier_bank_vat");

                CountryId = Utility.GetDataColumnValueAsInt(dataRow, "icountry_id",0);
                SupplierTypeID = Utility.GetDataColumnValueAsInt(dataRow, "isuppliertype_id",0);                

            }
            catch (Exception e)
            {
                MessageBox.Show("Exception occured creating a SUPPLIER Object, please check database schema.  The message was " + e.Message);
            }
        }

        /// <summary>
        /// An id of 0 keeps the defaults. Otherwise the loaded supplier is copied in with Clone,
        /// and a null result also leaves the defaults, including Id 0.
        /// </summary>
        public Supplier(int id) : this()
        {
            if (id != 0)
            {
                LifeCheckDataAccess dal = new LifeCheckDataAccess();
                Supplier l = dal.SupplierGet(id);
                if (l != null)
                {
                    this.Clone(l);
                }
            }
        }

        public Supplier(Supplier other) : this()
        {
            Clone(other);
        }

        /// <summary>
        /// Copies every stored property. Country and SupplierType are derived from the ids on each
        /// read, so they need no copying.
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

        /// <summary>
        /// Indexes _paymentMethods by the enum's integer, so banktransfer (2) gives "Bank
        /// Transfer". A value outside 0 to 4 throws IndexOutOfRangeException.
        /// </summary>
        public static string GetPaymentMethod(PAYMENT_METHODS pm)
        {
            return _paymentMethods[(int)pm];
        }

        /// <summary>
        /// Looks up by name and returns whatever the data layer gives.
        /// </summary>
        public static Supplier Get(string name)
        {
            return new LifeCheckDataAccess().SupplierGet(name);
        }

        /// <summary>
        /// Returns 0 after an insert that produced a nonzero id, and -1 if the insert produced 0.
        /// For a stored supplier it returns Update's result, which is 0.
        /// </summary>
        public int Add()
        {
            int result = -1;
            if (Id != 0)
            {
                return Update(null);
            }
            LifeCheckDataAccess dal = new LifeCheckDataAccess();
            int answer = dal.SupplierAdd(this);
            if (answer != 0)
            {
                Id = answer;
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Returns 0 in both branches, so for Id 0 the result of Add, including -1, is not passed
        /// on.
        /// </summary>
        public int Update(Supplier oldSupplier)
        {
            LifeCheckDataAccess dal = new LifeCheckDataAccess();
            if (Id == 0)
            {
                Add();
            }
            else
            {
                dal.SupplierUpdate(this);
            }
            return 0;
        }

        /// <summary>
        /// Returns without deleting or reporting anything when PurchaseOrderCount is nonzero.
        /// SuppliedPartsCount is not checked here.
        /// </summary>
        public void Delete()
        {
            if (PurchaseOrderCount() != 0) return;

            new LifeCheckDataAccess().SupplierDelete(this);
        }

        public int PurchaseOrderCount()
        {
            LifeCheckDataAccess dal = new LifeCheckDataAccess();
            return dal.SupplierPurchaseOrderCount(this);
        }

        public int SuppliedPartsCount()
        {
            LifeCheckDataAccess dal = new LifeCheckDataAccess();
            return dal.SupplierPartsCount(this);
        }

        /// <summary>
        /// A value of -1 gives "On Order" and 0 gives "On Receipt". Any other value n gives "Net n
        /// Days", so the default of 30 gives "Net 30 Days".
        /// </summary>
        public string PaymentDaysAsString()
        {
            if (PaymentDays == -1) return "On Order";
            if (PaymentDays == 0) return "On Receipt";
            return "Net " + PaymentDays.ToString() + " Days";
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
