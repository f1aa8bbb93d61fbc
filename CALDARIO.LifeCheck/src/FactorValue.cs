/*
 * Holds one numeric value linking a factor ID to a circuit ID, and stores it through
 * LifeCheckDataProvider. An instance is built empty, from the two IDs, by loading a stored row by
 * ID, by copying another instance, or from a DataRow through FromData. Add and Update choose
 * between insert and update by whether ID is still 0, so a new object must be saved with either
 * one before it has an ID. The factor name is loaded lazily on first read and is left out of JSON
 * output.
 */
using System;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Data;
using CALDARIO.Common;
using System.ComponentModel;

namespace CALDARIO.LifeCheck
{
	[Serializable]
  public class FactorValue
	{
		private int _id;						//ifactorvalues_id
		private int _factor_id;						//ifactor_id
		private int _circuit_id;						//icircuit_id
		private float _value;						//ifactorvalues_value

    public int ID
    {
      get { return _id; }
      set { _id = value; }
    }

    [ReadOnly(false)]
    [Description("This field defines the ID of the factor associated with this value.")]
    [Category("General")]
    public int FactorID
    {
      get { return _factor_id; }
      set { _factor_id = value; }
    }

    [ReadOnly(false)]
    [Description("This field defines the ID of the Circuit associated with this value.")]
    [Category("General")]
    public int CircuitID
    {
      get { return _circuit_id; }
      set { _circuit_id = value; }
    }

    [ReadOnly(false)]
    [Description("This field defines the value of this factor.")]
    [Category("General")]
    public float Value
    {
      get { return _value; }
      set { _value = value; }
    }

    [JsonIgnore]
    public FactorName FactorName
    {
      get 
        {
          // The name is looked up from _factor_id on the first read and then cached; a later
          // change to FactorID does not refresh it.
          if (_factorName == null) _factorName = new FactorName(_factor_id);
          return _factorName;
        }
    }
    private FactorName _factorName;



    
    
    public FactorValue()
		{
      _id = 0;
			_circuit_id = 0;
			_factor_id = 0;
			// A new value starts at 1 rather than 0, whereas FromData passes 0.0 as the fallback
			// for a missing value column.
			_value = 1;
		}

    public FactorValue( int circuit_id, int factor_id )
      : this()
    {
      _circuit_id = circuit_id;
      _factor_id = factor_id;
    }

    public FactorValue( int id )
      : this()
    {
      // ID 0 marks an unsaved record, so nothing is loaded and the defaults from the parameterless
      // constructor remain.
      if ( id == 0 ) return;

      LifeCheckDataProvider dp = new LifeCheckDataProvider();
      FactorValue factorvalues = dp.FactorValuesGetDetails(id);
      _id = id;
      _factor_id = factorvalues.FactorID;
      _circuit_id = factorvalues.CircuitID;
      _value = factorvalues.Value;
    }

    public FactorValue( FactorValue other )
      : this()
    {
      _id = other.ID;
			_factor_id = other.FactorID;
			_circuit_id = other.CircuitID;
			_value = other.Value;
  
    }


    public int Add()
    {
      int nRetVal = -1;

			// A nonzero ID means the row is already stored, so Add hands over to Update; on insert
			// it returns 0 when the provider reports a new ID and -1 when that ID is 0.
			if ( ID != 0 )
			{
				return Update();
			}
			else
			{
				LifeCheckDataProvider dp = new LifeCheckDataProvider();
				int newID = dp.FactorValuesAdd( this );
				if ( newID != 0 )
				{
					_id = newID;
					nRetVal = 0;
				}
			}

			return nRetVal;
    }


    public int Update()
    {
			LifeCheckDataProvider dp = new LifeCheckDataProvider();
			// Add and Update call each other only across the ID == 0 boundary: Update with ID 0
			// calls Add, which inserts, so the two never loop; Update returns 0 on both branches.
			if ( _id == 0 )
				Add();
			else
				dp.FactorValuesUpdate( this );


      return 0;
    }



    public void Delete()
    {
      LifeCheckDataProvider dp = new LifeCheckDataProvider();
      dp.FactorValuesDelete( this );
    }

		public override string ToString()
		{
			return Value.ToString();
		}

    public static FactorValue FromData(DataRow dataRow)
    {
      // The object initializer may set private fields because FromData is a member of the same
      // class; each column falls back to 0 through the Utility defaults.
      return new FactorValue()
      {
        _id = Utility.GetDataColumnValueAsInt(dataRow, "ifactorvalues_id", 0),
        _factor_id = Utility.GetDataColumnValueAsInt(dataRow, "ifactor_id", 0),//factor_id
        _circuit_id = Utility.GetDataColumnValueAsInt(dataRow, "icircuit_id", 0),//circuit_id
        _value = Utility.GetDataColumnValueAsFloat(dataRow, "ifactorvalues_value", 0.0F)//value
      };
    }



  }
}
