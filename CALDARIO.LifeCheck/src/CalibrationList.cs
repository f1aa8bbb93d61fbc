using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Represents all of the calibrations for an application.
    /// </summary>
    public class CalibrationList : List<Calibration>
    {
        /// <summary>
        /// Retrieve a Calibration object with a specific id.
        /// </summary>
        /// <param name="thisId">The id of the calibration to find.</param>
        /// <returns>Calibration object or null if not found.</returns>
        public Calibration Find(int thisId)
        {
            // When several entries match, the first one is returned.
            return this.FirstOrDefault((Calibration thisCalibration) =>
            {
                return thisCalibration.Id == thisId;
            });
        }

        /// <summary>
        /// Retrieve a Calibration object with a specific name.
        /// </summary>
        /// <param name="name">The name of the calibration to find.</param>
        /// <returns>Calibration object or null if not found.</returns>
        public Calibration Find(string name)
        {
            // The match is exact and case-sensitive, and the first duplicate name wins.
            return this.FirstOrDefault((Calibration thisCalibration) =>
            {
                return thisCalibration.Name == name;
            });
        }

        public static CalibrationList GetPartCalibrations(int partId) {
            return new LifeCheckDataAccess().EnumerateCalibrations(partId);
        }

        public static CalibrationList FromTable(DataTable table) 
        {
            CalibrationList list = new CalibrationList();
            // Each row goes through the DataRow constructor, which reports a bad row in a message
            // box and still adds a partly filled object.
            list.AddRange(table.Rows.Cast<DataRow>().Select(row => new Calibration(row)));
            return list;
        }
    }
}
