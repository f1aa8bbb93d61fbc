namespace CALDARIO.LifeCheck
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    /// <summary>
    /// A list of check values
    /// </summary>
    [Serializable]
    public class CheckValues : List<CheckValue>
    {
        /// <summary>
        /// Find a specific check value
        /// </summary>
        /// <param name="thisId">the id of the check value to look for</param>
        /// <returns>The relevant check value, if found, otherwise null</returns>
        public CheckValue Find(int thisId)
        {
            // Returns the first match only; duplicate ids are not detected.
            return this.FirstOrDefault(thisCheckValues => thisCheckValues.Id == thisId);
        }

        /// <summary>
        /// Find a specific check value for a given check
        /// </summary>
        /// <param name="checkId">The id of the check</param>
        /// <returns>The relevant check value, if found, otherwise null</returns>
        public CheckValue FindForCheck(int checkId)
        {
            // The list may hold values for several components, so this returns whichever matching
            // entry comes first.
            return this.FirstOrDefault(thisCheckValues => thisCheckValues.CheckId == checkId);
        }

        /// <summary>
        /// Find a specific check value for a given component
        /// </summary>
        /// <param name="componentId">The id of the component</param>
        /// <returns>The relevant check value, if found, otherwise null</returns>
        public CheckValue FindForComponent(int componentId)
        {
            // A component usually has several checks, so this returns only the first one found.
            return this.FirstOrDefault(thisCheckValues => thisCheckValues.ComponentId == componentId);
        }

        /// <summary>
        /// Enumerate all checks for a given component from the resource
        /// </summary>
        /// <returns>A CheckValues list of the check values</returns>
        static public CheckValues Populate(int componentId)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            CheckValues checkValues = dataAccess.CheckValuesEnumerate(componentId);
            return checkValues;
        }

        public static CheckValues PopulateForPart(CheckName check, Part part)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.CheckValuesEnumerateForPart(check, part);
        }

        public static CheckValues PopulateForPartClass(CheckName check, PartClass partclass)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.CheckValuesEnumerateForPartClass(check, partclass);
        }

        /// <summary>
        /// Builds one CheckValue per row in table order, with no de-duplication.
        /// </summary>
        static public CheckValues FromTable(DataTable table)
        {
            CheckValues checkValues = new CheckValues();

            foreach (DataRow row in table.Rows)
                checkValues.Add(CheckValue.FromData(row));

            return checkValues;
        }
    }

    /// <summary>
    /// Pairs the date of a reset with its description.
    /// </summary>
    public class CheckValueLastReset
    {
        public DateTime ResetDate { get; set; }
        public string Description { get; set; }

        public CheckValueLastReset()
        {
        }

        public CheckValueLastReset(DateTime resetDate, string description)
        {
            ResetDate = resetDate;
            Description = description;
        }
    }
}
