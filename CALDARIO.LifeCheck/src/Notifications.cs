using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// Notifications class
	/// </summary>
	public class Notifications : List<Notification>
	{
		/// <summary>
		/// Returns the first match, or null when no notification has that id.
		/// </summary>
		public Notification Find(int id)
		{
			return this.FirstOrDefault(Notification => Notification.Id == id);
		}
		/// <summary>
		/// Returns only the first notification of that type, or null when there is none.
		/// </summary>
		public Notification Find(Notification.NotificationType type)
		{
			return this.FirstOrDefault(notification => notification.Type == type);
		}

		/// <summary>
		/// get all of the Notification records in the database
		/// </summary>
		/// <returns>a reference to a Notifications object</returns>
		public static Notifications GetAll()
		{
			return new LifeCheckDataAccess().EnumerateNotifications();
		}

		/// <summary>
		/// create a Notifications object from a data table
		/// </summary>
		/// <param name="table"></param>
		public static Notifications FromTable (DataTable table)
		{
			Notifications notifications = new Notifications();
			foreach (DataRow row in table.Rows)
			{
				Notification notification = new Notification(row);
				notifications.Add(notification);
			}
			return notifications;
		}
	}
}
