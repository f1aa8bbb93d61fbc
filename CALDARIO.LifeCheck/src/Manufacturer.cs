/*
 * Holds one manufacturer's contact and account details and reads and writes them through
 * LifeCheckDataProvider. Instances are built blank, from a DataRow, by Id lookup or by copying.
 * Add and Update choose between insert and update by whether Id is 0. Manufacturers is a list of
 * them with lookups by name or Id and loaders for all records or for a DataTable.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;

namespace CALDARIO.LifeCheck
{
	[Serializable()]
	public class Manufacturer
	{
    private int _Id;

    public int Id 
    { 
      get
      {
        return _Id;
      }
      set
      {
        _Id = value;
      }
    }


    private string _Name;
    public string Name
    {
      get
      {
        return _Name;
      }
      set
      {
        _Name = value;
      }
    }

    private string _Address;
    public string Address
    {
      get
      {
        return _Address;
      }
      set
      {
        _Address = value;
      }
    }

    private string _City;
    public string City
    {
      get
      {
        return _City;
      }
      set
      {
        _City = value;
      }
    }

    private string _Region;
    public string Region
    {
      get
      {
        return _Region;
      }
      set
      {
        _Region = value;
      }
    }

    private string _Postcode;
    public string Postcode
    {
      get
      {
        return _Postcode;
      }
      set
      {
        _Postcode = value;
      }
    }

    private string _Contact;
    public string Contact
    {
      get
      {
        return _Contact;
      }
      set
      {
        _Contact = value;
      }
    }

    private string _Email;
    public string Email
    {
      get
      {
        return _Email;
      }
      set
      {
        _Email = value;
      }
    }

    private string _Telephone;
    public string Telephone
    {
      get
      {
        return _Telephone;
      }
      set
      {
        _Telephone = value;
      }
    }

    private string _WWW;
    public string WWW
    {
      get
      {
        return _WWW;
      }
      set
      {
        _WWW = value;
      }
    }

    private string _Notes;
    public string Notes
    {
      get
      {
        return _Notes;
      }
      set
      {
        _Notes = value;
      }
    }

    private string _payment_terms;
    public string PaymentTerms
    {
      get
      {
        return _payment_terms;
      }
      set
      {
        _payment_terms = value;
      }
    }

    /// <summary>
    /// All strings start empty rather than null, and Id starts at 0, marking an unsaved record.
    /// </summary>
    public Manufacturer()
    {
      _Id = 0;
      _Name = "";
      _Address = "";
      _City = "";
      _Region = "";
      _Postcode = "";
      _Contact = "";
      _Email = "";
      _Telephone = "";
      _Notes = "";
      _WWW = "";
      _payment_terms = "";
  }

    public Manufacturer(string name) : this()
    {
      _Name = name;
    }

  /// <summary>
  /// Reads each field by column name. This constructor does not chain to the parameterless one, so
  /// if a read throws, the fields not yet reached stay null. The half-filled object is still
  /// returned after the message box is shown.
  /// </summary>
  public Manufacturer(DataRow dataRow)
  {

    try { 
      _Id = Common.Utility.GetDataColumnValueAsInt(dataRow, "iManufacturer_id", 0);
      _Name = Common.Utility.GetDataColumnValueAsString(dataRow, "iManufacturer_name");
      _Address = Common.Utility.GetDataColumnValueAsString(dataRow, "iManufacturer_address");
      _City = Common.Utility.GetDataColumnValueAsString(dataRow, "iManufacturer_city");
      _Region = Common.Utility.GetDataColumnValueAsString(dataRow, "iManufacturer_region");
      _Postcode = Common.Utility.GetDataColumnValueAsString(dataRow, "iManufacturer_postcode");
      _Contact = Common.Utility.GetDataColumnValueAsString(dataRow, "iManufacturer_contact_name");
      _Email = Common.Utility.GetDataColumnValueAsString(dataRow, "iManufacturer_contact_email");
      _Telephone = Common.Utility.GetDataColumnValueAsString(dataRow, "iManufacturer_contact_telephone");
      _WWW = Common.Utility.GetDataColumnValueAsString(dataRow, "iManufacturer_www");
      _Notes = Common.Utility.GetDataColumnValueAsString(dataRow, "iManufacturer_notes");
      _payment_terms = Common.Utility.GetDataColumnValueAsString(dataRow, "iManufacturer_terms");
    }
    catch (Exception ex)
    {
        System.Windows.Forms.MessageBox.Show("Exception occurred creating a Manufacturer Object, please check database schema.  The message was " + ex.Message);
      }
  }

  /// <summary>
  /// Id 0 gives a blank object without touching the database; otherwise the details are fetched and
  /// copied field by field, keeping the requested id.
  /// </summary>
  public Manufacturer(int id) : this()
    {
		  if (id != 0)
		  {
        LifeCheckDataProvider da = new LifeCheckDataProvider();
		    Manufacturer man = da.ManufacturerGetDetails(id);
        _Id = id;
        _Name = man.Name;
        _Address = man.Address;
        _City = man.City;
        _Region = man.Region;
        _Postcode = man.Postcode;
        _Contact = man.Contact;
        _Email = man.Email;
        _Telephone = man.Telephone;
        _WWW = man.WWW;
        _Notes = man.Notes;
        _payment_terms = man.PaymentTerms;
      }
    }

    /// <summary>
    /// Copies each field value from other, overwriting every default set by the chained
    /// parameterless constructor.
    /// </summary>
    public Manufacturer(Manufacturer other) : this()
    {
      this._Id = other.Id;
      this._Name = other.Name;
      this._Address = other.Address;
      this._City = other.City;
      this._Region = other.Region; 
      this._Postcode = other.Postcode ;
      this._Contact = other.Contact;
      this._Email= other.Email;
      this._Telephone = other.Telephone;
      this._WWW = other.WWW;
      this._Notes = other.Notes;
      this._payment_terms = other.PaymentTerms;
    }

    /// <summary>
    /// A nonzero Id means the record exists, so this forwards to Update; otherwise it inserts and
    /// keeps the Id the data provider returns. Unlike Location, no cache is refreshed afterwards.
    /// </summary>
    public void Add()
    {
		  if (this.Id != 0)
			  Update();
		  else
		  {
        LifeCheckDataProvider da = new LifeCheckDataProvider();
        _Id = da.ManufacturerAdd(this);
		  }
		
    }

    /// <summary>
    /// With Id 0 it inserts through Add instead, so either method can be called on a new or an
    /// existing record.
    /// </summary>
    public void Update()
    {
		  if (this._Id == 0)
			  Add();
		  else
		  {
        LifeCheckDataProvider da = new LifeCheckDataProvider();
			  da.ManufacturerUpdate(this);
		  }
    }

    public void Delete()
    {
      LifeCheckDataProvider da = new LifeCheckDataProvider();
      da.ManufacturerDelete(this);
    }

    /// <summary>
    /// The count comes from the data provider on each call.
    /// </summary>
    public int ManufacturerPartsCount()
    {
      LifeCheckDataProvider da = new LifeCheckDataProvider();
      return da.ManufacturerPartsCount(this);
    }


    /// <summary>
    /// Both Get overloads go to the database each time; how names are matched is up to the data
    /// provider.
    /// </summary>
    public static Manufacturer Get(string name)
    {
      LifeCheckDataProvider da = new LifeCheckDataProvider();
      return da.ManufacturerGet(name);
    }

    public static Manufacturer Get(int id)
    {
      LifeCheckDataProvider da = new LifeCheckDataProvider();
      return da.ManufacturerGetDetails(id);
    }

    public override string ToString()
    {
      return Name;
    }

  }



  public class Manufacturers : List<Manufacturer>
  {
    public Manufacturer Find(String Manufacturer)
    {
      // Matches exactly and case-sensitively, returning the first manufacturer with that name, or
      // null.
      return this.FirstOrDefault(m => m.Name == Manufacturer);
    }

    public Manufacturer Find(int id)
    {
      return this.FirstOrDefault(m => m.Id == id);
    }

    public int GetIndex(String Manufacturer)
    {
      // Returns -1 when no manufacturer has that name, since IndexOf(null) finds nothing unless
      // the list holds a null.
      return IndexOf(Find(Manufacturer));
    }

    /// <summary>
    /// Overloads List.Contains with a name-based check.
    /// </summary>
    public bool Contains(String Manufacturer)
    {
      return Find(Manufacturer) != null;
    }

    public static Manufacturers GetAll() {

      LifeCheckDataProvider da = new LifeCheckDataProvider();
      
      return da.EnumerateManufacturers();
    }

    /// <summary>
    /// Each row goes through the DataRow constructor, so a table with missing columns shows one
    /// message box per row.
    /// </summary>
    public static Manufacturers FromTable(DataTable table)
    {
      Manufacturers list = new Manufacturers();
      
      foreach (DataRow row in table.Rows)
        list.Add(new Manufacturer(row));
      return list;
    }

  }
}
