// Engine stand-in: the device's local notifications. Nothing is shown; the device keeps the
// scheduled and the shown notifications in lists, and gives copies of the scheduled ones.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.iOS
{
	public enum CalendarUnit
	{
		None = 0, Day = 16
	}

	public sealed class LocalNotification
	{
		public string alertAction = "";
		public string alertBody = "";
		public DateTime fireDate;
		public CalendarUnit repeatInterval;
		public IDictionary userInfo = new Hashtable();

		internal LocalNotification Copy()
		{
			LocalNotification n = (LocalNotification)MemberwiseClone();
			n.userInfo = new Hashtable(userInfo);
			return n;
		}
	}

	public static class NotificationServices
	{
		static readonly List<LocalNotification> scheduled = new List<LocalNotification>();
		static readonly List<LocalNotification> shown = new List<LocalNotification>();

		public static LocalNotification[] scheduledLocalNotifications
		{
			get { return scheduled.ConvertAll(delegate(LocalNotification n) { return n.Copy(); }).ToArray(); }
		}

		public static int applicationIconBadgeNumber;

		public static void ScheduleLocalNotification(LocalNotification n)
		{
			// The notification is only stored, and it never fires at fireDate here, unlike on the
			// device.
			scheduled.Add(n);
		}

		public static void PresentLocalNotificationNow(LocalNotification n)
		{
			shown.Add(n);
			applicationIconBadgeNumber++;
		}

		public static void CancelAllLocalNotifications()
		{
			scheduled.Clear();
		}

		public static void ClearLocalNotifications()
		{
			shown.Clear();
		}
	}
}
