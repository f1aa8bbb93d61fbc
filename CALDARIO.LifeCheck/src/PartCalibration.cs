/*
 * Links a part to a calibration with optional lower and upper limits. Each limit is stored as a
 * value plus a flag telling whether it is set. Instances come from code, from a DataRow or as a
 * copy, and they are saved through the Add, Update and Delete overloads of LifeCheckDataAccess.
 */
using System.Collections.Generic;
using System.Data;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public class PartCalibration
    {
        public int Id { get; set; }
        public int PartId { get; set; }
        public int CalibrationId { get; set; }
        public float Maximum { get; set; }
        public float Minimum { get; set; }
        public bool MaximumSet { get; set; }
        public bool MinimumSet { get; set; }

        public PartCalibration()
        {
            Id = PartId = CalibrationId = 0;
            Maximum = Minimum = 0;
            MaximumSet = MinimumSet = false;
        }

        /// <summary>
        /// Id stays 0 here. A missing limit leaves its value at 0 and its flag false. For example,
        /// minimum 1.5 and maximum null give MinimumSet true, Minimum 1.5 and MaximumSet false.
        /// </summary>
        public PartCalibration(Part forPart, Calibration forCalibration, float? minimum, float? maximum)
        {
            PartId = forPart.ID;
            CalibrationId = forCalibration.Id;
            MinimumSet = minimum.HasValue;
            MaximumSet = maximum.HasValue;
            if (minimum.HasValue) Minimum = (float) minimum;
            if (maximum.HasValue) Maximum = (float) maximum;
        }

        /// <summary>
        /// Calls the default constructor first so that every field starts cleared before the row is
        /// read.
        /// </summary>
        public PartCalibration(DataRow datarow)
            : this()
        {
            Id = datarow.GetDataColumnValueAsInt("id");
            PartId = datarow.GetDataColumnValueAsInt("ipart_id");
            CalibrationId = datarow.GetDataColumnValueAsInt("icalibration_id");
            // A NULL in limit_max or limit_min means no limit. Otherwise the value is unboxed as
            // float, which needs the column to hold System.Single, because unboxing any other
            // numeric type throws InvalidCastException.
            MaximumSet = !datarow.IsNull("limit_max");
            Maximum = MaximumSet ? (float)datarow["limit_max"] : 0;
            MinimumSet = !datarow.IsNull("limit_min");
            Minimum = MinimumSet ? (float)datarow["limit_min"] : 0;
        }

        public PartCalibration(PartCalibration other)
        {
            Clone(other);
        }

        private void Clone(PartCalibration other)
        {
            Id = other.Id;
            PartId = other.PartId;
            CalibrationId = other.CalibrationId;
            Maximum = other.Maximum;
            MaximumSet = other.MaximumSet;
            MinimumSet = other.MinimumSet;
            Minimum = other.Minimum;
        }

        /// <summary>
        /// Passes the object to the data layer. This method does not assign Id itself.
        /// </summary>
        public void Add()
        {
            var dataAccess = new LifeCheckDataAccess();
            dataAccess.Add(this);
        }

        public void Update()
        {
            var dataAccess = new LifeCheckDataAccess();
            dataAccess.Update(this);
        }

        public void Delete()
        {
            var dataAccess = new LifeCheckDataAccess();
            dataAccess.Delete(this);
        }

        public static PartCalibration GetPartCalibration(int id)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.PartCalibrationFind(id);
        }

        /// <summary>
        /// Looks up by the calibration and part pair, with the calibration id given first.
        /// </summary>
        public static PartCalibration GetPartCalibration(int calibrationId, int partId)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.PartCalibrationFind(calibrationId, partId);
        }
    }

    public class PartCalibrations : List<PartCalibration>
    {
        public static PartCalibrations GetAll()
        {
            var dataAccess = new LifeCheckDataAccess();
            return dataAccess.EnumeratePartCalibrations();
        }

        /// <summary>
        /// The row constructor has no try/catch, so one bad row aborts the whole load.
        /// </summary>
        public static PartCalibrations FromTable(DataTable table)
        {
            var allPartCalibrations = new PartCalibrations();

            foreach (DataRow row in table.Rows)
            {
                allPartCalibrations.Add(new PartCalibration(row));
            }

            return allPartCalibrations;
        }
    }
}
