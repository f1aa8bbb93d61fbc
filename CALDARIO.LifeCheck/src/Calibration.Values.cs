using System;
using System.Linq;
using System.Data;

using CALDARIO.Common;
using System.Xml.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Access to details about a calibration.  Calibrations are measurable attributes that describe
    /// information about a component (a torque value, a weight value, etc.).
    /// </summary>
    public partial class Calibration
    {

        /// <summary>
        /// Add a calbration value for this object for place in a new CalibrationValue object.
        /// </summary>
        /// <param name="forComponent">The component this calibration value is measuring.</param>
        /// <returns>A CalibrationValue representing the value of this calibration at the time this method is called.</returns>
        public CalibrationValue AddValue(Component forComponent)
        {
            return new CalibrationValue()
            {
                ComponentId = forComponent.Id,
                CalibrationId = this.Id,
                DepartmentId = GlobalSettings.Instance.LoggedInDepartment?.Id ?? 0,
                Distance = forComponent.DistanceRun,
                FactoredDistance = forComponent.WeightedDistanceRun

            };
        }
    }
}
