/*
 * A list of FactorValue items, filled from a DataTable or from the data provider for one circuit,
 * with lookup by record ID or by factor ID and a sum of the values.
 */
using System.Collections.Generic;
using System.Data;
using CALDARIO.Common;
using System.Linq;

namespace CALDARIO.LifeCheck
{
  public class FactorValueList : List<FactorValue>
  {
		public float Total
		{
			get { return (Count == 0 ? 0.0F : this.Sum(f => f.Value)); }
		}

    public FactorValueList()
    { }


    /// <summary>
    /// Skips an item whose ID is already present, so a second unsaved item with ID 0 is dropped.
    /// This method hides List.Add, so a call made through a List&lt;FactorValue&gt; reference does
    /// not check for duplicates.
    /// </summary>
    public int Add( FactorValue FactorValues )
    {
      if ( Find( FactorValues.ID ) == null )
      {
        base.Add( FactorValues );
      }
      return 0;
    }


    public FactorValue Find( int thisID )
    {
      foreach ( FactorValue aFactorValues in this )
      {
        if ( thisID == aFactorValues.ID )
        {
          return aFactorValues;
        }
      }
      return null;
    }

    /// <summary>
    /// Returns the first match only; nothing here prevents two items with the same factor ID.
    /// </summary>
    public FactorValue FindForFactor( int factorID )
    {
      foreach ( FactorValue aFactorValues in this )
      {
        if ( factorID == aFactorValues.FactorID )
        {
          return aFactorValues;
        }
      }
      return null;
    }

    public static FactorValueList GetAll( int circuit_id )
    {
      LifeCheckDataProvider dp = new LifeCheckDataProvider();
      return dp.EnumerateFactorValues( circuit_id );
    }

    public static FactorValueList FromTable(DataTable table)
    {
      FactorValueList values = new FactorValueList();
      foreach ( DataRow dataRow in table.Rows )
      {
        values.Add(FactorValue.FromData(dataRow));
      }
      return values;
    }




  }
}
