using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// A plain list. Unlike ComponentHistoryList, Add does not check IDs, so duplicates stay. Each
    /// Find returns the first match in list order, or null.
    /// </summary>
    public class CalibrationValueList : List<CalibrationValue>
    {
        public CalibrationValue Find(int thisId)
        {
            return this.FirstOrDefault(cv => cv.Id == thisId);
        }

        public CalibrationValue Find(int calibrationId, int componentId)
        {
            return this.FirstOrDefault(cv => cv.CalibrationId == calibrationId && cv.ComponentId == componentId);
        }

        public CalibrationValue Find(int calibrationId, int componentId, System.DateTime date)
        {
            // Compares the full DateTime, so the stored time of day must match as well as the day.
            return this.FirstOrDefault(cv => cv.CalibrationId == calibrationId && cv.ComponentId == componentId && cv.Date == date);
        }

        /// <summary>
        /// Gets all.
        /// </summary>
        /// <param name="calibrationid">The calibration id.</param>
        /// <param name="componentid">The component id.</param>
        /// <param name="lastvalueonly">if set to <c>true</c>, only the last value will be listed for each calibrationid/componentid combination.</param>
        /// <returns></returns>
        public static CalibrationValueList GetAll(int calibrationid, int componentid, bool lastvalueonly)
        {
            return new LifeCheckDataProvider().EnumerateCalibrationValues(calibrationid, componentid, lastvalueonly);
        }

        public static CalibrationValueList GetAllOnChassis(int chassisId)
        {
            return new LifeCheckDataProvider().EnumerateCalibrationValuesOnChassis(chassisId);
        }

        /// <summary>
        /// Exports all details to the specified XML element.
        /// </summary>
        /// <param name="xParentElement">The x parent element.</param>
        public void ExportToXML(XElement xParentElement)
        {
            // Each value writes its own element straight under the parent; no wrapper element is
            // added.
            foreach (CalibrationValue calibrationValue in this)
            {
                calibrationValue.ToXml(xParentElement);
            }
        }

        /// <summary>
        /// Load a calibration value list from a database data table
        /// </summary>
        /// <param name="table">The database table containing calibration values</param>
        /// <returns>CalibrationValueList</returns>
        public static CalibrationValueList FromTable(DataTable table)
        {
            CalibrationValueList avResults = new CalibrationValueList();

            foreach (DataRow dataRow in table.Rows)
            {
                // The row constructor reports a bad row in a message box instead of throwing, so
                // such a row is still added with partial values.
                avResults.Add(new CalibrationValue(dataRow));
            }

            return avResults;
        }
    }
}
