/*
 * Defines a crack race formula, which is a named record with a display colour, along with a list
 * type for such formulas. Each formula saves, updates and deletes itself through
 * LifeCheckDataProvider, and an Id of 0 marks a formula that has not been stored. Add and Update
 * hand over to each other when the Id shows the other one applies. FromData reads one formula from
 * a row and turns the stored colour text into a Color, and RaceFormulas.FromTable builds the whole
 * list from a query result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Encapsulates the data for a Crack Race Formula
    /// </summary>
    public class RaceFormula
    {
        /// <summary>
        /// Primary key of this instance
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Unique name of this Racing Formula
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The Colour used to display the results of this race
        /// </summary>
        public Color DisplayColor { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public RaceFormula()
        {
            this.Id = 0;
            this.Name = string.Empty;
            // SteelBlue is the default colour here. FromData also uses it whenever the stored
            // colour is absent or cannot be parsed.
            this.DisplayColor = Color.SteelBlue;
        }

        /// <summary>
        /// Constructor - initialises with given name
        /// </summary>
        /// <param name="name">Name of *this instance</param>
        public RaceFormula(string name) : this()
        {
            // The call to this() runs first, so Id and colour receive their defaults before the
            // name is set.
            this.Name = name;
        }

        /// <summary>
        /// Clone Constructor
        /// </summary>
        /// <param name="other">Object to clone </param>
        public RaceFormula(RaceFormula other)
        {
            this.Id = other.Id;
            this.Name = other.Name;
            this.DisplayColor = other.DisplayColor;
        }

        /// <summary>
        /// Save this instance to the Database
        /// </summary>
        public void Add()
        {
            // A formula that is already stored is updated rather than inserted again. Update only
            // sends control back here when Id is 0, so the two methods never call each other in a
            // loop.
            if (Id != 0)
            {
                Update();
                return;
            }
            var aData = new LifeCheckDataProvider();
            // The Id returned by the provider is kept, so any later Add or Update on this instance
            // takes the update path.
            Id = aData.RaceFormulaAdd(this);
        }

        /// <summary>
        /// Update this instance to the Database
        /// </summary>
        public void Update()
        {
            // A formula that has not been saved is inserted instead, and that insert also assigns
            // its Id.
            if (Id == 0)
            {
                Add();
                return;
            }
            var aData = new LifeCheckDataProvider();
            aData.RaceFormulaUpdate(this);
        }

        /// <summary>
        /// Remove this instance from the Database
        /// </summary>
        public void Delete()
        {
            // No Id check is made here; the instance is passed to the provider as it is.
            var aData = new LifeCheckDataProvider();
            aData.RaceFormulaDelete(this);
        }

        /// <summary>
        /// Return Details for the given Race Formula
        /// </summary>
        /// <param name="id">Primary key of desired instance</param>
        /// <returns>Instance describing the given Race Formula</returns>
        public static RaceFormula GetDetails(int id)
        {
            var aData = new LifeCheckDataProvider();
            return aData.RaceFormulaGet(id);
        }

        /// <summary>
        /// Constructor using a Database Data row
        /// </summary>
        /// <param name="dataRow">Full database row</param>
        public static RaceFormula FromData(DataRow dataRow)
        {
            var result = new RaceFormula
            {
                Id = Common.Utility.GetDataColumnValueAsInt(dataRow, "iraceformula_id", 0),
                Name = Common.Utility.GetDataColumnValueAsString(dataRow, "iraceformula_name")
            };

            // ColorTranslator.FromHtml accepts forms such as "#FF0000" or a known colour name such
            // as "Red". Text it cannot parse throws, and the catch falls back to SteelBlue, so one
            // bad row does not stop a whole table from loading.
            var color = Common.Utility.GetDataColumnValueAsString(dataRow, "iraceformula_colour");
            if (!string.IsNullOrEmpty(color))
            {
                try
                {
                    result.DisplayColor = ColorTranslator.FromHtml(color);
                }
                catch
                {
                    result.DisplayColor = Color.SteelBlue;
                }
            }
            else
            {
                result.DisplayColor = Color.SteelBlue;
            }
            return result;
        }
    }

    /// <summary>
    /// Collection of Race Formulas
    /// </summary>
    public class RaceFormulas : List<RaceFormula>
    {
        public RaceFormula Find(int id)
        {
            // Returns the first formula with that Id, or null if there is none.
            return this.FirstOrDefault(RaceFormula => RaceFormula.Id == id);
        }

        public RaceFormula Find(string name)
        {
            // The name comparison is ordinal and case-sensitive, so "Alpha" does not match
            // "alpha". Returns null when no name matches.
            return this.FirstOrDefault(RaceFormula => RaceFormula.Name == name);
        }

        /// <summary>
        /// Get a colleciton of all Race Formulas
        /// </summary>
        /// <returns></returns>
        public static RaceFormulas GetAll()
        {
            var data = new LifeCheckDataProvider();
            return data.RaceFormulaGetAll();
        }

        /// <summary>
        /// Construct a collection from a Database Table
        /// </summary>
        /// <param name="table">DataTable of all results form a database query</param>
        /// <returns>New instance of this class</returns>
        public static RaceFormulas FromTable(DataTable table)
        {
            var result = new RaceFormulas();

            foreach (DataRow datarow in table.Rows)
            {
                // Each row goes through RaceFormula.FromData, so the colour fallback applies to
                // each row separately.
                result.Add(RaceFormula.FromData(datarow));
            }

            return result;
        }
    }
}
