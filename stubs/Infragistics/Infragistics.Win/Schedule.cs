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

	/// <summary>A date picker whose Value may be null (shown as its null label).</summary>
	public class UltraCalendarCombo : DateTimePicker, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		private bool _isNull;
		private string _format;
		/// <summary>
		/// The date buttons are kept in the list but never shown in the drop-down here, unlike the
		/// library's combo, which shows them.
		/// </summary>
		public List<CalendarCombo.DateButton> DateButtons { get; } = new List<CalendarCombo.DateButton>();
		public string NullDateLabel { get; set; }
		public bool AllowNull { get; set; } = true;
		public int NonAutoSizeHeight { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
		public new string Format { get => _format; set { _format = value; CustomFormat = value; base.Format = string.IsNullOrEmpty(value) ? DateTimePickerFormat.Short : DateTimePickerFormat.Custom; } }
		public new object Value
		{
			get => _isNull ? DBNull.Value : (object)base.Value;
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
		private Appearance _appearance;
		public Appearance Appearance { get => _appearance ?? (_appearance = new Appearance()); set => _appearance = value; }
		public bool HasAppearance => _appearance != null;
		public void ResetAppearance() { _appearance = null; }
	}

	public class AppointmentsCollection : List<Appointment>
	{
		internal UltraCalendarInfo Owner;
		/// <summary>Adds an appointment; in a calendar bound to a list, a new item of that list stands behind it (its BindingListObject).</summary>
		public new void Add(Appointment appointment)
		{
			base.Add(appointment);
			if (appointment.BindingListObject == null && ListBindingHelper.GetList(Owner?.DataBindingsForAppointments.DataSource) is System.Collections.IList list)
				list.Add(appointment.BindingListObject = Activator.CreateInstance(ListBindingHelper.GetListItemType(list)));
		}
	}

	public class Day
	{
		internal Day(DateTime date) { Date = date.Date; }
		public DateTime Date { get; }
	}

	/// <summary>Which properties of the bound items make an appointment's fields.</summary>
	public class AppointmentsDataBinding
	{
		private object _dataSource;
		internal UltraCalendarInfo Owner;
		public string SubjectMember { get; set; }
		public string DescriptionMember { get; set; }
		public string StartDateTimeMember { get; set; }
		public string EndDateTimeMember { get; set; }
		public string AllDayEventMember { get; set; }
		/// <summary>
		/// DataKeyMember is stored but never read by Read, so bound items are matched to
		/// appointments only through BindingListObject.
		/// </summary>
		public string DataKeyMember { get; set; }
		public object DataSource { get => _dataSource; set { _dataSource = value; Owner.Bind(); } }

		internal IEnumerable<Appointment> Read()
		{
			if (!(ListBindingHelper.GetList(_dataSource) is System.Collections.IList list)) yield break;
			PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(list);
			object Get(object item, string member) { PropertyDescriptor p = member == null ? null : props.Find(member, true); return p?.GetValue(item); }
			foreach (object item in list)
			{
				Appointment appointment = new Appointment(Convert.ToDateTime(Get(item, StartDateTimeMember) ?? DateTime.Today), Convert.ToDateTime(Get(item, EndDateTimeMember) ?? DateTime.Today))
				{
					Subject = Convert.ToString(Get(item, SubjectMember)),
					Description = Convert.ToString(Get(item, DescriptionMember)),
					AllDayEvent = Get(item, AllDayEventMember) is bool allDay && allDay,
					BindingListObject = item
				};
				yield return appointment;
			}
		}
	}

	public class UltraCalendarInfo : Component
	{
		public UltraCalendarInfo() { DataBindingsForAppointments = new AppointmentsDataBinding { Owner = this }; Appointments = new AppointmentsCollection { Owner = this }; }
		public AppointmentsCollection Appointments { get; }
		public AppointmentsDataBinding DataBindingsForAppointments { get; }
		public Day ActiveDay { get; set; }
		public List<Appointment> SelectedAppointments { get; } = new List<Appointment>();
		internal event EventHandler Changed;

		internal void Bind()
		{
			Appointments.Clear();
			SelectedAppointments.Clear();
			Appointments.AddRange(DataBindingsForAppointments.Read());
			Changed?.Invoke(this, EventArgs.Empty);
		}

		public List<Appointment> GetAppointmentsInRange(DateTime start, DateTime end)
		{
			return Appointments.Where(a => a.StartDateTime < end && a.EndDateTime > start).ToList();
		}
	}
}

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>A month of days, each showing the subjects of its appointments; a click makes the day active and selects its first appointment.</summary>
	public class UltraMonthViewSingle : Control
	{
		private UltraCalendarInfo _info;
		/// <summary>
		/// The view is fixed to the month of today when it is created; this stub gives no way to
		/// move to another month, while the library's view scrolls between months.
		/// </summary>
		private DateTime _month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

		public UltraMonthViewSingle() { DoubleBuffered = true; BackColor = Color.White; }
		/// <summary>
		/// CalendarLook is stored but never used; OnPaint draws with fixed brushes, while the
		/// library's view takes its colours from the calendar look.
		/// </summary>
		public UltraCalendarLook CalendarLook { get; set; }
		public UltraCalendarInfo CalendarInfo
		{
			get => _info;
			set
			{
				if (_info != null) _info.Changed -= OnInfoChanged;
				_info = value;
				if (_info != null) _info.Changed += OnInfoChanged;
				Invalidate();
			}
		}
		private void OnInfoChanged(object sender, EventArgs e) { Invalidate(); }

		private DateTime FirstShown => _month.AddDays(-(int)_month.DayOfWeek);
		private SizeF CellSize => new SizeF(ClientSize.Width / 7f, (ClientSize.Height - Font.Height - 4) / 6f);

		private DateTime? DayAt(Point point)
		{
			int top = Font.Height + 4;
			if (point.Y < top) return null;
			SizeF cell = CellSize;
			int column = (int)(point.X / cell.Width), row = (int)((point.Y - top) / cell.Height);
			return column < 0 || column > 6 || row < 0 || row > 5 ? (DateTime?)null : FirstShown.AddDays(row * 7 + column);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			DateTime? day = DayAt(e.Location);
			if (_info == null || day == null) return;
			_info.ActiveDay = new Day(day.Value);
			_info.SelectedAppointments.Clear();
			Appointment first = _info.GetAppointmentsInRange(day.Value, day.Value.AddDays(1)).FirstOrDefault();
			if (first != null) _info.SelectedAppointments.Add(first);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.DrawString(_month.ToString("MMMM yyyy"), Font, Brushes.Black, 2, 2);
			SizeF cell = CellSize;
			int top = Font.Height + 4;
			for (int i = 0; i < 42; i++)
			{
				DateTime day = FirstShown.AddDays(i);
				RectangleF rect = new RectangleF(i % 7 * cell.Width, top + i / 7 * cell.Height, cell.Width, cell.Height);
				if (_info?.ActiveDay != null && _info.ActiveDay.Date == day) g.FillRectangle(Brushes.LightSteelBlue, rect);
				g.DrawRectangle(Pens.LightGray, rect.X, rect.Y, rect.Width, rect.Height);
				g.DrawString(day.Day.ToString(), Font, day.Month == _month.Month ? Brushes.Black : Brushes.Gray, rect.X + 2, rect.Y + 2);
				if (_info == null) continue;
				float y = rect.Y + Font.Height + 2;
				foreach (Appointment appointment in _info.GetAppointmentsInRange(day, day.AddDays(1)))
				{
					if (y + Font.Height > rect.Bottom) break;
					Brush brush = _info.SelectedAppointments.Contains(appointment) ? Brushes.DarkBlue : Brushes.SteelBlue;
					g.DrawString(appointment.Subject, Font, brush, new RectangleF(rect.X + 2, y, rect.Width - 4, Font.Height));
					y += Font.Height;
				}
			}
		}
	}
}

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
	public class DateButton { }
}
