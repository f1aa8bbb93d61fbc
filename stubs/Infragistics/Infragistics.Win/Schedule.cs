// Stand-in for the control suite's Infragistics.Win.UltraWinSchedule namespace: a date combo, appointments kept in a
// calendar info, and the look of the calendar.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	public enum DateButtonType { Today, Custom, None }

	/// <summary>A date picker whose Value may be null (shown as its null label).</summary>
	public class UltraCalendarCombo : DateTimePicker
	{
		private bool _isNull;
		private string _format;
		public List<CalendarCombo.DateButton> DateButtons { get; } = new List<CalendarCombo.DateButton>();
		public string NullDateLabel { get; set; }
		public bool AllowNull { get; set; } = true;
		public int NonAutoSizeHeight { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
		public new string Format { get => _format; set { _format = value; CustomFormat = value; base.Format = string.IsNullOrEmpty(value) ? DateTimePickerFormat.Short : DateTimePickerFormat.Custom; } }
		public new object Value
		{
			get => _isNull ? null : (object)base.Value;
			set
			{
				if (value == null || value is DBNull) { _isNull = true; base.CustomFormat = " "; base.Format = DateTimePickerFormat.Custom; OnValueChanged(EventArgs.Empty); return; }
				_isNull = false;
				Format = _format;
				base.Value = Convert.ToDateTime(value);
			}
		}
		protected override void OnCloseUp(EventArgs eventargs) { if (_isNull) { _isNull = false; Format = _format; } base.OnCloseUp(eventargs); }
	}

	/// <summary>The colours an Outlook-style calendar derives from a base colour.</summary>
	public class Outlook2007ColorScheme
	{
		public Outlook2007ColorScheme(Color baseColor) { BaseColor = baseColor; }
		public Color BaseColor { get; }
		private Color Shade(float amount) { return BaseColor.IsEmpty ? Color.Empty : ControlPaint.Light(BaseColor, amount); }
		public Color AppointmentBackColor => Shade(1.2f);
		public Color AppointmentBackColor2 => Shade(0.9f);
		public Color HolidayBackColor2 => Shade(0.6f);
		public Color AppointmentBorderColor => BaseColor.IsEmpty ? Color.Empty : ControlPaint.Dark(BaseColor, 0.1f);
		public Color ControlBackColor => Shade(1.6f);
		public Color ControlBorderColor => BaseColor;
		public Color HolidayBackColor => Shade(0.8f);
		public Color HolidayBorderColor => BaseColor;
		public Color SelectedTimeSlotBackColor => Shade(0.5f);
	}

	public class Outlook2007ColorSchemes { public Outlook2007ColorScheme DefaultScheme { get; } = new Outlook2007ColorScheme(Color.FromArgb(101, 147, 207)); }

	public class UltraCalendarLook : Component
	{
		public Outlook2007ColorSchemes Outlook2007ColorSchemes { get; } = new Outlook2007ColorSchemes();
	}

	public class Appointment
	{
		public Appointment(DateTime startDateTime, DateTime endDateTime) { StartDateTime = startDateTime; EndDateTime = endDateTime; }
		public DateTime StartDateTime { get; set; }
		public DateTime EndDateTime { get; set; }
		public string Subject { get; set; }
		public string Description { get; set; }
		public bool AllDayEvent { get; set; }
		public object BindingListObject { get; set; }
		public object Tag { get; set; }
		private Appearance _appearance;
		public Appearance Appearance { get => _appearance ?? (_appearance = new Appearance()); set => _appearance = value; }
		public bool HasAppearance => _appearance != null;
		public void ResetAppearance() { _appearance = null; }
	}

	public class AppointmentsCollection : List<Appointment> { }

	public class UltraCalendarInfo : Component
	{
		public AppointmentsCollection Appointments { get; } = new AppointmentsCollection();
		public List<Appointment> GetAppointmentsInRange(DateTime start, DateTime end)
		{
			return Appointments.Where(a => a.StartDateTime < end && a.EndDateTime > start).ToList();
		}
	}
}

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
	public class DateButton
	{
		public DateButtonType Type { get; set; }
		public string Caption { get; set; }
	}
}
