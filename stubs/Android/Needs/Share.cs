// Stand-in for the device's GL ES library as OpenTK reaches it: once EGL is used, OpenTK's ES 2.0
// entry points (which the video writer and blender call through OpenTK.Graphics.ES20.GL) lead to the
// device's GL, which, like the GLES20 stand-in, accepts each call and draws nothing (answers 0). And the other apps of the device that take a
// shared file (Instagram, Messenger, Facebook, Twitter, Snapchat): the device records the intents handed to them.
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Android.Opengl
{
	public static partial class EGL14
	{
		static unsafe EGL14 ()
		{
			var entryPoints = (IntPtr []) Type.GetType ("OpenTK.Graphics.ES20.GL, OpenTK")?
				.GetField ("EntryPoints", BindingFlags.Static | BindingFlags.NonPublic)?.GetValue (null);
			if (entryPoints != null)
				Array.Fill (entryPoints, (IntPtr) (delegate* unmanaged<IntPtr>) &AcceptCall);
		}

		[UnmanagedCallersOnly]
		static IntPtr AcceptCall () => IntPtr.Zero;
	}
}

namespace Android.Device
{
	using System.Collections.Generic;
	using System.Linq;
	using Android.Content;
	using Android.Content.PM;

	public sealed partial class StandInDevice
	{
		// The other apps on the device that take a shared file (ACTION_SEND): Instagram, Messenger, Facebook, Twitter, Snapchat.
		static readonly string [] sharingApps = { "com.instagram.android", "com.facebook.orca", "com.facebook.katana", "com.twitter.android", "com.snapchat.android" };

		internal static IList<ResolveInfo> AppsFor (Intent intent) => intent?.Action != Intent.ActionSend ? new List<ResolveInfo> () :
			sharingApps.Select (p => new ResolveInfo { ActivityInfo = new ActivityInfo { TaskAffinity = p, PackageName = p, Name = p } }).ToList ();

		// The intents the app handed to other apps: an intent that no activity of the app answers goes to another
		// app (mail, messages, the sharing apps); of a chooser, the one it offers (the user picks an app there).
		public List<Intent> HandedToOtherApps { get; } = new List<Intent> ();

		void HandToOtherApp (Intent intent)
		{
			if (intent.Action == Intent.ActionChooser && intent.Extras?.Extras.TryGetValue (Intent.ExtraIntent, out var target) == true && target is Intent offered)
				intent = offered;
			HandedToOtherApps.Add (intent);
			log.WriteLine ("(device) no activity of this app handles " + (intent.Action ?? intent.Component?.FullName) + ": handed to "
				+ (intent.Package ?? "the app the user picks") + " " + intent.GetParcelableExtra (Intent.ExtraStream));
		}
	}
}
