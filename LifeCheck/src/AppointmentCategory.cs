/*
 * Defines appointment categories, each holding a name and an Infragistics Appearance whose colors
 * come from an Outlook2007ColorScheme. The public constructor takes appointment back, gradient and
 * border colors from a scheme built on a caller-chosen base color. The static holiday factory
 * fills a new instance with the scheme's holiday colors instead. The Appearance getter returns the
 * stored object itself, so other code can assign it to appointments.
 */
using System;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// Object to represent different categories of appointments. 
	/// Categories can help with appointment search and also the look and feel can be different.
	/// </summary>
	[Serializable()]
	public class AppointmentCategory 
	{
		#region Private Members
		private string name = string.Empty;
		/// <summary>
		/// Created once per category, and the Appearance getter returns this same instance rather
		/// than a copy.
		/// </summary>
		private Appearance appearance = new Appearance();
		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// Private so that outside callers must supply a name and base color; only
		/// CreateHolidayCategory uses it, and it sets the fields itself.
		/// </summary>
		private AppointmentCategory()
		{
			// no public default contructor
		}

        #region AppointmentCategory CreateHolidayCategory
        public static AppointmentCategory CreateHolidayCategory()
        {
            AppointmentCategory category = new AppointmentCategory();
            category.name = "Holiday";

            // Only the holiday colors are read from this scheme, and it is built with Color.Empty
            // as its base.
            Infragistics.Win.UltraWinSchedule.Outlook2007ColorScheme colorScheme = new 
                Infragistics.Win.UltraWinSchedule.Outlook2007ColorScheme(System.Drawing.Color.Empty);

            category.appearance.BackColor = colorScheme.HolidayBackColor;
            category.appearance.BackColor2 = colorScheme.HolidayBackColor2;
            category.appearance.BorderColor = colorScheme.HolidayBorderColor;
            // A vertical gradient blends BackColor into BackColor2, the same as in the public
            // constructor.
            category.appearance.BackGradientStyle = GradientStyle.Vertical;

            return category;
        }
        #endregion //AppointmentCategory CreateHolidayCategory
		
		/// <summary>
		/// The name is stored as given, with no check for null or duplicates.
		/// </summary>
		public AppointmentCategory( string name, Color baseColor )
		{
			this.name = name;

			// create a colorscheme to get the pre-defined outlook2007 color combinations from a base color lke yellow
			Outlook2007ColorScheme colorScheme = new Outlook2007ColorScheme(baseColor);
			
			this.appearance.BackColor = colorScheme.AppointmentBackColor;
			this.appearance.BackColor2 = colorScheme.AppointmentBackColor2;
			this.appearance.BorderColor = colorScheme.AppointmentBorderColor;
			this.appearance.BackGradientStyle = GradientStyle.Vertical;
		}

		#endregion	//Constructor
		
		#region Properties

		#region Name
		public string Name
		{
			get
			{
				return this.name;
			}
		}
		#endregion	//Name

		#region Appearance
		public Appearance Appearance
		{
			get
			{
				return this.appearance;
			}
		}
		#endregion	//Appearance

		#endregion	//Properties

        #region Method

		#region ToString
		/// <summary>
		/// Returns Name, so wherever a category is turned into text it shows its name.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}
        #endregion //ToString

        #endregion //Method

	}
}
