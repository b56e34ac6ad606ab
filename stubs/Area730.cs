// Stand-in for the Area730 Android notifications plug-in (Area730.Notifications), the device's notifications:
// a scheduled notification prints its title, text and delay and stays pending until it is cancelled,
// kept by the device between launches in Notifications.txt (beside PlayerPrefs.txt).
using System;
using UnityEngine;

namespace Area730.Notifications
{
	public class Notification
	{
		internal int id;
		internal string title, text;
		internal long delayMs;
	}

	public class NotificationBuilder
	{
		readonly Notification notification = new Notification();

		public NotificationBuilder(int id, string title, string text)
		{
			notification.id = id;
			notification.title = title;
			notification.text = text;
		}

		public NotificationBuilder setTicker(string ticker) { return this; }

		public NotificationBuilder setAlertOnlyOnce(bool alertOnlyOnce) { return this; }

		public NotificationBuilder setDelay(long delayMs)
		{
			notification.delayMs = delayMs;
			return this;
		}

		public NotificationBuilder setRepeating(bool repeating) { return this; }

		public NotificationBuilder setAutoCancel(bool autoCancel) { return this; }

		public NotificationBuilder setSound(string sound) { return this; }

		public NotificationBuilder setInterval(long interval) { return this; }

		public NotificationBuilder setColor(string color) { return this; }

		public Notification build() { return notification; }
	}

	public static class AndroidNotifications
	{
		static readonly KeyValueFile pending = new KeyValueFile("Notifications.txt");

		public static void scheduleNotification(Notification notification)
		{
			pending.Set(notification.id.ToString(), notification.title + " - " + notification.text);
			Console.WriteLine("Notification in " + notification.delayMs / 1000 + "s: " + notification.title + " - " + notification.text);
		}

		// Removes the notifications already shown; none is shown here before the delay of a run's end.
		public static void clearAll() { }

		public static void cancelAll()
		{
			if (pending.Count > 0)
				Console.WriteLine("Notifications: " + pending.Count + " cancelled");
			pending.Clear();
		}
	}
}
