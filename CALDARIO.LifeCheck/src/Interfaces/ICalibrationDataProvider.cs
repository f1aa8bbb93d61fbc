using System;

namespace CALDARIO.LifeCheck.Interfaces
{
    /// <summary>
    /// Calibration definitions and their values each have add, update, delete and get-details
    /// members. Both updates return an int, as the adders do, while the deletes return nothing.
    /// CalibrationDeleteForPart takes a part id alongside the calibration. Values are read per
    /// calibration and component, with a lastOnly flag, or per chassis.
    /// </summary>
    public interface ICalibrationDataProvider
    {
        /// <summary>
        /// Enumerate calibrations for a given part
        /// </summary>
        CalibrationList EnumerateCalibrations(int partId);

        /// <summary>
        /// Add a new calibration
        /// </summary>
        int CalibrationAdd(Calibration item);

        /// <summary>
        /// Update a calibration
        /// </summary>
        int CalibrationUpdate(Calibration calibration);

        /// <summary>
        /// Delete calibration
        /// </summary>
        void CalibrationDelete(Calibration calibration);

        /// <summary>
        /// Delete a calibration for a given part
        /// </summary>
        void CalibrationDeleteForPart(Calibration calibration, int partId);

        /// <summary>
        /// Get details of a calibration
        /// </summary>
        Calibration CalibrationGetDetails(int id);

        /// <summary>
        /// Get all values for a given calibration.
        /// </summary>
        CalibrationValueList EnumerateCalibrationValues(int calibrationId, int componentId, bool lastOnly);

        /// <summary>
        /// Enumerate calibration values on a chassis.
        /// </summary>
        CalibrationValueList EnumerateCalibrationValuesOnChassis(int chassisId);

        /// <summary>
        /// Add a new calibration value
        /// </summary>
        int CalibrationValueAdd(CalibrationValue calibrationValue);

        /// <summary>
        /// Update a calibration value
        /// </summary>
        int CalibrationValueUpdate(CalibrationValue calibrationValue);

        /// <summary>
        /// Delete a calibration value
        /// </summary>
        void CalibrationValueDelete(CalibrationValue calibrationValue);

        /// <summary>
        /// Get details of a calibration value
        /// </summary>
        CalibrationValue CalibrationValueGetDetails(int id);

        /// <summary>
        /// Add miles to all calibration values on a location.
        /// </summary>
        void CalibrationValuesAddMiles(int locationId, DateTime date, float distance, int factorId, float factorValue);
    }
}
