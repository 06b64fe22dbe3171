using System;
using UnityEngine;
using UnityEngine.iOS;

/// <summary>
/// Schedules and clears the device's local notifications.
/// </summary>
public class NativeNotificationManager : MonoBehaviour
{
	/// <summary>Schedules text at date, every day when repeat is set.</summary>
	public void Message(string text, DateTime date, bool repeat)
	{
		NotificationServices.ScheduleLocalNotification(Notification(text, date, repeat));
	}

	static LocalNotification Notification(string text, DateTime date, bool repeat)
	{
		LocalNotification n = new LocalNotification();
		n.alertBody = text;
		n.fireDate = date;
		n.repeatInterval = repeat ? CalendarUnit.Day : CalendarUnit.None;
		return n;
	}

	/// <summary>Schedules a notification with a title and body in delay seconds, under id.</summary>
	public void Message(string title, string body, int delay, bool repeat, int id)
	{
		LocalNotification n = Notification(body, DateTime.Now.AddSeconds(delay), repeat);
		n.alertAction = title;
		n.userInfo["id"] = id;
		NotificationServices.ScheduleLocalNotification(n);
	}

	/// <summary>Shows a notification now.</summary>
	public void Notify(string title, string body)
	{
		LocalNotification n = new LocalNotification();
		n.alertAction = title;
		n.alertBody = body;
		NotificationServices.PresentLocalNotificationNow(n);
	}

	/// <summary>Clears the shown and the scheduled notifications and the badge.</summary>
	public void Clean()
	{
		NotificationServices.ClearLocalNotifications();
		NotificationServices.CancelAllLocalNotifications();
		NotificationServices.applicationIconBadgeNumber = 0;
	}

	/// <summary>Cancels the scheduled warnings; those shown stay.</summary>
	public void DeleteWarn()
	{
		NotificationServices.CancelAllLocalNotifications();
	}
}
