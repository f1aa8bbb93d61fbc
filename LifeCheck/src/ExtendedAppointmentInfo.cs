/*
 * Pairs a schedule Appointment with data the appointment does not carry: a category and start and
 * end time zone names. Setting Category pushes the category's Appearance onto the appointment, or
 * resets the appointment's appearance when the category is set to null. InitializeFrom copies the
 * extra fields from another instance and applies any copied category. The appointment is fixed at
 * construction, and the parameterless constructor leaves it null, so category changes are then
 * only stored.
 */
using System;
using Infragistics.Win.UltraWinSchedule;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// Appointment extension class holds information not exposed via schedule's appointment object.
	/// For example:
	/// 1. category of appointment
	/// 2. symbol to identify the recurring appointment in master records view when its not in manual recurrence mode.
	/// </summary>
	[Serializable()]
	public class ExtendedAppointmentInfo
	{
		#region Private members
		/// <summary>
		/// Assigned only by the constructor; while it is null, every appearance update is skipped.
		/// </summary>
		private Appointment		appointment = null;	
		private AppointmentCategory category = null;
		private string startTimeZoneName = string.Empty;
		private  string endTimeZoneName = string.Empty;
		#endregion

		#region Constructors
		public ExtendedAppointmentInfo()
		{
		}

		public ExtendedAppointmentInfo(Appointment appointment)
		{
			this.appointment = appointment;
		}
		#endregion //Constructors

		#region Properties

		#region Appointment
		public Appointment Appointment
		{
			get
			{
				return this.appointment;
			}
		}
		#endregion	//Appointment

		#region Category
		public AppointmentCategory Category
		{
			get
			{
				return category;
			}
			set
			{
				category = value;
				// The field is assigned first so this check sees the new value; a non-null
				// category gives the appointment that category's Appearance.
				if( null != this.appointment && null != this.category )
					this.appointment.Appearance = this.category.Appearance;
				else
				{
					// A null category resets the appearance only when the appointment has one.
					if( null != this.appointment && this.appointment.HasAppearance )
						this.appointment.ResetAppearance( );
				}
			}
		}
		#endregion	//Category

        #region StartTimeZoneName
        public string StartTimeZoneName
        {
            get { return startTimeZoneName; }
            set 
            {
                this.startTimeZoneName = value;
            }
        }
        #endregion //StartTimeZoneName

        #region EndTimeZoneName
        public string EndTimeZoneName
        {
            get { return endTimeZoneName; }
            set 
            {
                this.endTimeZoneName = value;
            }
        }
        #endregion //EndTimeZoneName


		#endregion	//Properties

		#region Methods

		/// <summary>
		/// Copies the category and zone names but not the appointment; a null source changes
		/// nothing.
		/// </summary>
		public void  InitializeFrom( ExtendedAppointmentInfo source )
		{
			if( null != source )
			{
                this.category = source.category;
                this.startTimeZoneName = source.startTimeZoneName;
                this.endTimeZoneName = source.endTimeZoneName;
				// Only a non-null copied category is applied; when it is null, the appointment
				// keeps its current appearance.
				if( null != this.appointment && null != this.category )
					this.appointment.Appearance = this.category.Appearance;
			}
		}

		#endregion //Methods
	}
}
