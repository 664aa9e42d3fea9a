/*
 * Wraps the extras Bundle of an incoming push notification, together with display settings that
 * callers fill in: app name, title, content, screen and parameter links and the activity type to
 * open. Message, Default and Url read the "message", "default" and "from" keys straight from the
 * bundle, which is replaced by an empty one when the constructor received null. UserNotificationId
 * comes from the NotificationOrigin enum value, so notifications of one origin share it, while
 * UniqueNotificationId is fixed once when the instance is constructed.
 */
using Android.Content;
using Android.Media;
using Android.OS;
using System;
using System.Linq;
using System.Text;
using Com.Leanplum;
using Com.Leanplum.Callbacks;
using Ditty.Common.Enums;
using Android.Support.V4.App;
using Android.Graphics;
using Android.Provider;
using Android.Content.Res;

namespace Ditty_Droid
{
	public class DittyNotification
	{
		#region fields
		protected Bundle extrasBundle;
		private NotificationOrigin notificationOrigin;
		private string appName = "Ditty";
		private string notificationTitle = "Ditty";
		private string notificationContent = string.Empty;
		private string screenLink = string.Empty;
		private string parameterLink = string.Empty;
		private Type activityDestination;
		private int uniqueNotificationId;
		public static int TypeStack = -1000;
		#endregion

		public DittyNotification(Bundle bundle)
		{
			this.extrasBundle = bundle;
			// The int cast applies to the millisecond value before the division by 1000.
			this.uniqueNotificationId = (int)Java.Lang.JavaSystem.CurrentTimeMillis() / 1000;
		}

		#region properties
		public Bundle Bundle
		{
			get
			{
				// Lazily supplies an empty bundle so the key getters below never read from null.
				if (extrasBundle == null)
					extrasBundle = new Bundle();

				return extrasBundle;
			}
		}

		public NotificationOrigin NotificationOrigin
		{
			get { return notificationOrigin; }
			set { notificationOrigin = value; }
		}

		public string AppName
		{
			get { return appName; }
			set { appName = value; }
		}

		public string NotificationTitle
		{
			get { return notificationTitle; }
			set { notificationTitle = value; }
		}

		public string NotificationContent
		{
			get { return notificationContent; }
			set { notificationContent = value; }
		}

		public string ScreenLink
		{
			get { return screenLink; }
			set { screenLink = value; }
		}

		public string ParameterLink
		{
			get { return parameterLink; }
			set { parameterLink = value; }
		}

		public Type ActivityDestination
		{
			get { return activityDestination; }
			set { activityDestination = value; }
		}

		public string Message
		{
			get { return Bundle.GetString("message"); }
		}

		public string Default
		{
			get { return Bundle.GetString("default"); }
		}

		public string Url
		{
			get { return Bundle.GetString("from"); }
		}

		public string UserNotificationGroup
		{
			// The group key is the same "from" value that Url returns.
			get { return Url; }
		}

		public int UserNotificationId
		{
			// Cast of the enum value, so every notification with the same origin gets the same id.
			get { return (int)this.NotificationOrigin; }
		}

		public int UniqueNotificationId
		{
			get { return uniqueNotificationId; }
		}
		#endregion
	}
}
