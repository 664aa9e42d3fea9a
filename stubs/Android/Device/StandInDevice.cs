// Stand-in for the Android device that loads the app: it creates the [Application] class, starts the
// MainLauncher activity and runs the activity stack's lifecycle, pumps the one UI thread, takes taps,
// typed text and Back, and prints the screen (the top activity and its views, one a line).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.Device
{
	public sealed partial class StandInDevice
	{
		enum State { Destroyed, Created, Started, Resumed }

		readonly List<Activity> stack = new List<Activity> ();
		readonly Dictionary<Activity, (State state, bool stopped)> states = new Dictionary<Activity, (State, bool)> ();
		readonly Dictionary<Activity, List<(int code, Result result, Intent data)>> results = new Dictionary<Activity, List<(int, Result, Intent)>> ();
		readonly UiSynchronizationContext sync = new UiSynchronizationContext ();
		readonly TextWriter log;
		Type launcher;

		StandInDevice (TextWriter log) { this.log = log; }

		public static StandInDevice Current { get; private set; }
		public Application Application { get; private set; }
		public Activity TopActivity => stack.Count > 0 ? stack [stack.Count - 1] : null;
		// Why the app did not start, or null.
		public string Problem { get; private set; }
		// How long a pump waits, at most, for the app's outstanding async work.
		public TimeSpan IdleTimeout { get; set; } = TimeSpan.FromSeconds (10);

		// Boots the device on the calling thread, which becomes its UI thread: creates the app's
		// [Application] class, runs OnCreate, starts the MainLauncher activity and pumps until idle.
		public static StandInDevice Boot (Assembly app, TextWriter log = null)
		{
			var device = Current = new StandInDevice (log ?? Console.Out);
			Looper.MainLooper.Thread = Thread.CurrentThread;
			Looper.MainLooper.Clear ();
			Dialog.Showing.Clear ();
			SynchronizationContext.SetSynchronizationContext (device.sync);
			foreach (var name in app.GetReferencedAssemblies ())
				try { Assembly.Load (name); } catch (Exception) { }

			var types = LoadableTypes (app);
			var appType = types.FirstOrDefault (t => typeof (Application).IsAssignableFrom (t) && t.IsDefined (typeof (ApplicationAttribute), false));
			if (appType == null)
				return device.Fail ("The device found no class marked [Application] in " + app.GetName ().Name + ": the app does not start.");
			var ns = appType.Namespace;
			var resource = app.GetType (ns + ".Resource") ?? types.FirstOrDefault (t => t.Name == "Resource" && t.GetNestedType ("Layout") != null);
			var folder = Path.Combine (Path.GetDirectoryName (app.Location) ?? AppContext.BaseDirectory, "Resources");
			AppResources.Load (resource, Directory.Exists (folder) ? folder : Path.Combine (AppContext.BaseDirectory, "Resources"));

			var launchers = types.Where (t => typeof (Activity).IsAssignableFrom (t) && t.GetCustomAttribute<ActivityAttribute> (false)?.MainLauncher == true).ToList ();
			var launcher = launchers.FirstOrDefault (t => t.Namespace == ns) ?? launchers.FirstOrDefault ();
			if (launcher == null)
				return device.Fail ("The device found no activity marked [Activity(MainLauncher = true)] in " + app.GetName ().Name + ": the app does not start.");

			device.launcher = launcher;
			device.Application = (Application) Create (appType);
			device.Application.Attach (new DeviceContext ());
			device.Application.OnCreate ();
			Launch (new Intent (device.Application, launcher), null, -1);
			device.Pump ();
			return device;
		}

		StandInDevice Fail (string problem)
		{
			Problem = problem;
			log.WriteLine (problem);
			return this;
		}

		static Type [] LoadableTypes (Assembly asm)
		{
			try {
				return asm.GetTypes ();
			} catch (ReflectionTypeLoadException x) {
				return x.Types.Where (t => t != null).ToArray ();
			}
		}

		// Makes an app's Application or Activity: through its (IntPtr, JniHandleOwnership) constructor, else its plain one.
		static object Create (Type type)
		{
			var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			try {
				var jni = type.GetConstructor (flags, null, new [] { typeof (IntPtr), typeof (Android.Runtime.JniHandleOwnership) }, null);
				return jni != null ? jni.Invoke (new object [] { IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer }) : Activator.CreateInstance (type, true);
			} catch (TargetInvocationException x) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (x.InnerException).Throw ();
				throw;
			}
		}

		// Starts the app's MainLauncher activity with these string extras, as Android does when the user
		// taps one of the app's notifications or links (their intent names the launcher), then pumps until idle.
		public void StartLauncher (params (string name, string value) [] extras)
		{
			var intent = new Intent (Application, launcher);
			foreach (var (name, value) in extras)
				intent.PutExtra (name, value);
			Launch (intent, null, -1);
			Pump ();
		}

		// Runs the UI thread's messages until the app is idle (bounded). Exceptions of the app's code come out here.
		public void Pump ()
		{
			if (!Looper.MainLooper.IsCurrentThread)
				throw new InvalidOperationException ("Pump runs on the device's UI thread (the thread that booted it)");
			Looper.MainLooper.PumpUntilIdle (() => sync.Operations, IdleTimeout);
		}

		// startActivity: the activity starts on the UI loop, after the caller's code returns.
		internal static void Launch (Intent intent, Activity from, int requestCode) =>
			Looper.MainLooper.Post (() => Current?.Start (intent, from, requestCode), 0);

		void Start (Intent intent, Activity from, int requestCode)
		{
			var type = intent.Component;
			if (type == null && AnswerImagePick (intent, from, requestCode))
				return;
			if (type == null || !typeof (Activity).IsAssignableFrom (type)) {
				HandToOtherApp (intent);
				return;
			}
			var existing = stack.FindLastIndex (a => a.GetType () == type);
			if ((intent.Flags & ActivityFlags.ClearTop) != 0 && existing >= 0) {
				for (var i = stack.Count - 1; i > existing; i--)
					Remove (stack [i], false);
			}
			var top = TopActivity;
			if (top != null && top.GetType () == type && (intent.Flags & ActivityFlags.SingleTop) != 0) {
				MoveTo (top, State.Started);
				top.PerformNewIntent (intent);
				MoveTo (top, State.Resumed);
				return;
			}
			if ((intent.Flags & ActivityFlags.ClearTop) != 0 && existing >= 0)
				Remove (top, false);
			var below = TopActivity;
			if (below != null)
				Lower (below, State.Started);
			var activity = (Activity) Create (type);
			activity.Attach (Application);
			activity.Intent = intent;
			activity.Caller = from;
			activity.RequestCode = requestCode;
			stack.Add (activity);
			MoveTo (activity, activity.IsFinishing ? State.Created : State.Resumed);
			if (below != null && TopActivity == activity)
				Lower (below, State.Created);
		}

		// finish: takes the activity off the stack; the one below comes back (with its result, if it asked for one).
		internal void Remove (Activity activity, bool resumeBelow = true)
		{
			var index = stack.IndexOf (activity);
			if (index < 0)
				return;
			var wasTop = index == stack.Count - 1;
			Lower (activity, State.Started);
			stack.RemoveAt (index);
			if (activity.RequestCode >= 0 && activity.Caller != null && stack.Contains (activity.Caller)) {
				if (!results.TryGetValue (activity.Caller, out var list))
					results [activity.Caller] = list = new List<(int, Result, Intent)> ();
				list.Add ((activity.RequestCode, activity.ResultCode, activity.ResultData));
			}
			if (wasTop && resumeBelow && TopActivity != null)
				MoveTo (TopActivity, State.Resumed);
			MoveTo (activity, State.Destroyed);
			states.Remove (activity);
		}

		void Lower (Activity a, State target)
		{
			if (states.TryGetValue (a, out var s) && s.state > target)
				MoveTo (a, target);
		}

		void MoveTo (Activity a, State target)
		{
			var (state, stopped) = states.TryGetValue (a, out var s) ? s : (State.Destroyed, false);
			var callbacks = Application?.LifecycleCallbacks.ToArray () ?? new Application.IActivityLifecycleCallbacks [0];
			while (state != target) {
				switch (state < target ? state + 1 : state - 1) {
				case State.Created when state == State.Destroyed:
					states [a] = (State.Created, false);
					a.PerformCreate (null);
					foreach (var c in callbacks) c.OnActivityCreated (a, null);
					break;
				case State.Started when state == State.Created:
					if (stopped)
						a.PerformRestart ();
					a.PerformStart ();
					foreach (var c in callbacks) c.OnActivityStarted (a);
					break;
				case State.Resumed:
					if (results.Remove (a, out var pending))
						foreach (var r in pending)
							a.PerformActivityResult (r.code, r.result, r.data);
					a.PerformResume ();
					foreach (var c in callbacks) c.OnActivityResumed (a);
					break;
				case State.Started:
					a.PerformPause ();
					foreach (var c in callbacks) c.OnActivityPaused (a);
					break;
				case State.Created:
					a.PerformStop ();
					foreach (var c in callbacks) c.OnActivityStopped (a);
					stopped = true;
					break;
				case State.Destroyed:
					a.PerformDestroy ();
					foreach (var c in callbacks) c.OnActivityDestroyed (a);
					break;
				}
				state = state < target ? state + 1 : state - 1;
				if (states.ContainsKey (a))
					states [a] = (state, stopped);
			}
		}

		// Input. Each answers null when done, else why not; then the device pumps until idle.
		// `nth` (from 1): of the views with that id the screen shows (a list's cells), the nth as the screen lists them.
		// `id` may be a text instead: where no shown view has that id, the first shown view with that text (a row with no id).
		public string Tap (string id, int nth = 1) => Hold (id, 0, nth);

		// A finger on the view for `ms`, then off: its Touch handlers get down, then up (as the record button
		// needs); a touch that no handler takes is a click.
		public string Hold (string id, int ms, int nth = 1)
		{
			var view = nth == 1 ? Find (id, out var problem) : Shown (id, nth, out problem);
			if (view == null && nth == 1 && Shown (v => (v as Android.Widget.TextView)?.Text == id).FirstOrDefault () is { } withText)
				(view, problem) = (withText, null);
			if (view == null)
				return problem;
			if (!Shown (view))
				return "The view " + id + " is hidden.";
			Touch (view, ms);
			return null;
		}

		void Touch (View view, int ms)
		{
			// the finger at the view's middle
			MotionEvent Finger (MotionEventActions action) => new MotionEvent (action, view.Width / 2f, view.Height / 2f);
			var taken = view.TouchTaken (Finger (MotionEventActions.Down));
			if (ms > 0) {
				var held = System.Diagnostics.Stopwatch.StartNew ();
				Looper.MainLooper.PumpUntilIdle (() => sync.Operations, TimeSpan.FromMilliseconds (ms), 0);
				Thread.Sleep (Math.Max (0, ms - (int) held.ElapsedMilliseconds));
			}
			taken |= view.TouchTaken (Finger (MotionEventActions.Up));
			// a view that takes no clicks passes the touch to the first shown view in it that does (a row's button),
			// else to the nearest view around it that does (a list's cell around its title)
			if (!taken && !view.PerformClick ())
				(ClickHandler (view as ViewGroup) ?? Around (view, v => v.HandlesClicks))?.PerformClick ();
			Pump ();
		}

		// The view, else the nearest view around it, that matches.
		static View Around (View view, Func<View, bool> match)
		{
			for (var v = view; v != null; v = v.ParentGroup)
				if (match (v))
					return v;
			return null;
		}

		static View ClickHandler (ViewGroup group)
		{
			for (var i = 0; group != null && i < group.ChildCount; i++) {
				var child = group.GetChildAt (i);
				if (child.Visibility == ViewStates.Visible && (child.HandlesClicks ? child : ClickHandler (child as ViewGroup)) is { } handler)
					return handler;
			}
			return null;
		}

		// A finger's swipe down on a list with pull-to-refresh (the view, the layout around it, or the first in it).
		public string Pull (string id)
		{
			var view = Find (id, out var problem);
			if (view == null)
				return problem;
			static bool Refreshes (View v) => v is Android.Support.V4.Widget.SwipeRefreshLayout;
			var layout = (Android.Support.V4.Widget.SwipeRefreshLayout) (Around (view, Refreshes) ?? Descendants (view).FirstOrDefault (Refreshes));
			if (layout == null)
				return "The view " + id + " has no pull-to-refresh.";
			layout.PullToRefresh ();
			Pump ();
			return null;
		}

		// A finger's scroll of a list to its last row.
		public string Scroll (string id)
		{
			var view = Find (id, out var problem);
			if (view is Android.Support.V7.Widget.RecyclerView recycler)
				recycler.ScrollToPosition ((recycler.GetAdapter ()?.ItemCount ?? 1) - 1);
			else if (view is Android.Widget.AbsListView list)
				list.SetSelection (list.Count - 1);
			else
				return problem ?? "The view " + id + " is no list.";
			Pump ();
			return null;
		}

		static IEnumerable<View> Descendants (View view)
		{
			yield return view;
			for (var i = 0; view is ViewGroup group && i < group.ChildCount; i++)
				foreach (var v in Descendants (group.GetChildAt (i)))
					yield return v;
		}

		public string Type (string id, string text)
		{
			var view = Find (id, out var problem);
			if (view == null)
				return problem;
			if (!(view is Android.Widget.EditText edit))
				return "The view " + id + " is a " + view.GetType ().Name + ", no EditText.";
			edit.Text = text;
			Pump ();
			return null;
		}

		// Tab `page` (from 1) of tabs, or a swipe to page `page` of a pager (the view, or the first pager in it).
		public string ShowPage (string id, int page)
		{
			var view = Find (id, out var problem);
			if (view == null)
				return problem;
			if (!Shown (view))
				return "The view " + id + " is hidden.";
			var pager = view as Android.Support.V4.View.ViewPager ?? FirstPager (view as ViewGroup);
			var count = view is Android.Support.Design.Widget.TabLayout tabs ? tabs.TabCount : pager?.Adapter?.Count ?? 0;
			if (page < 1 || page > count)
				return "The view " + id + " has " + count + " pages.";
			if (view is Android.Support.Design.Widget.TabLayout tabLayout) {
				// a finger on the tab's view in the tab strip
				Touch (((ViewGroup) tabLayout.GetChildAt (0)).GetChildAt (page - 1), 0);
				return null;
			}
			pager.SetCurrentItem (page - 1, true);
			Pump ();
			return null;
		}

		static Android.Support.V4.View.ViewPager FirstPager (ViewGroup group)
		{
			for (var i = 0; group != null && i < group.ChildCount; i++)
				if ((group.GetChildAt (i) as Android.Support.V4.View.ViewPager ?? FirstPager (group.GetChildAt (i) as ViewGroup)) is { } pager)
					return pager;
			return null;
		}

		// Waits, at most `timeout`, until the loops the app runs on threads of its own have ended (their delayed
		// work done); false if none was running.
		public static bool AwaitThreadLoops (TimeSpan timeout)
		{
			if (Looper.Looping == 0)
				return false;
			SpinWait.SpinUntil (() => Looper.Looping == 0, timeout);
			return true;
		}

		// The app's process ends: the work of the libraries it runs stops (their replications), the threads
		// that draw its GL views stop (they draw for the running device only), and the video decoders its players stopped finish.
		public static event Action Ending;

		public void End ()
		{
			if (Current == this)
				Current = null;
			Ending?.Invoke ();
			SpinWait.SpinUntil (() => Android.Opengl.GLSurfaceView.Drawing == 0 && Android.Media.MediaCodec.Decoding == 0, TimeSpan.FromSeconds (2));
		}

		public void Back ()
		{
			if (Dialog.Showing.Count > 0)
				Dialog.Showing [Dialog.Showing.Count - 1].OnBackPressed ();
			else
				TopActivity?.OnBackPressed ();
			Pump ();
		}

		public View Find (string id) => Find (id, out _);

		View Find (string id, out string problem)
		{
			problem = null;
			if (TopActivity == null) {
				problem = "No activity is open.";
				return null;
			}
			var value = Android.Content.Context.AppResources.Identifiers.TryGetValue ("id/" + id, out var v) ? v : 0;
			View view = null;
			// a dialog on the screen is above the activity: its views first, the topmost dialog's first
			for (var i = Dialog.Showing.Count - 1; i >= 0 && view == null && value != 0; i--)
				view = Dialog.Showing [i].FindViewById (value);
			if (view == null && value != 0)
				view = TopActivity.FindViewById (value);
			if (view == null)
				problem = "There is no view " + id + " on the screen.";
			return view;
		}

		View Shown (string id, int nth, out string problem)
		{
			var value = Android.Content.Context.AppResources.Identifiers.TryGetValue ("id/" + id, out var v) ? v : -1;
			var found = Shown (view => view.Id == value);
			problem = nth >= 1 && nth <= found.Count ? null : "The screen shows " + found.Count + " views " + id + ".";
			return problem == null ? found [nth - 1] : null;
		}

		// The shown views that match, the topmost dialog's first, in screen order.
		List<View> Shown (Func<View, bool> match)
		{
			var found = new List<View> ();
			for (var i = Dialog.Showing.Count - 1; i >= 0; i--)
				Collect (Dialog.Showing [i].Content, match, found);
			Collect (TopActivity?.Content, match, found);
			return found;
		}

		static void Collect (View view, Func<View, bool> match, List<View> found)
		{
			if (view == null || view.Visibility != ViewStates.Visible)
				return;
			if (match (view))
				found.Add (view);
			if (view is Android.Support.V4.View.ViewPager pager)
				Collect (pager.CurrentPageView, match, found);
			else if (view is ViewGroup group)
				for (var i = 0; i < group.ChildCount; i++)
					Collect (group.GetChildAt (i), match, found);
		}

		static bool Shown (View view)
		{
			for (var v = view; v != null; v = v.ParentGroup)
				if (v.Visibility != ViewStates.Visible)
					return false;
			return true;
		}

		// The top activity's class name, then its views, one a line, indented by depth: type, id, text, shown or hidden.
		public string Screen ()
		{
			var top = TopActivity;
			if (top == null)
				return "(no activity: the app is closed)" + System.Environment.NewLine;
			var text = new StringBuilder (top.GetType ().Name).AppendLine ();
			if (top.Content != null)
				for (var i = 0; i < top.Content.ChildCount; i++)
					Print (text, top.Content.GetChildAt (i), 1, true);
			foreach (var dialog in Dialog.Showing)
				if (dialog.Content != null) {
					text.AppendLine ("Dialog");
					Print (text, dialog.Content, 1, true);
				}
			return text.ToString ();
		}

		static void Print (StringBuilder text, View view, int depth, bool shown)
		{
			shown &= view.Visibility == ViewStates.Visible;
			text.Append (' ', depth * 2).Append (view.GetType ().Name);
			var id = view.Id == 0 ? null : AppResources.Name ("id", view.Id);
			if (id != null)
				text.Append (" #").Append (id);
			if (view is Android.Widget.TextView tv)
				text.Append (" \"").Append (tv.Text.Replace ("\n", "\\n")).Append ('"');
			if (view is Android.Support.Design.Widget.TabLayout tabs && tabs.TabCount > 0)
				text.Append (" (tab ").Append (tabs.SelectedTabPosition + 1).Append (" of ").Append (tabs.TabCount).Append (')');
			if (view is Android.Support.V4.View.ViewPager pages && pages.Adapter?.Count > 1)
				text.Append (" (page ").Append (pages.CurrentItem + 1).Append (" of ").Append (pages.Adapter.Count).Append (')');
			text.AppendLine (shown ? " shown" : " hidden");
			if (view is Android.Support.V4.View.ViewPager pager) {
				// A pager shows its current page only.
				if (pager.CurrentPageView != null)
					Print (text, pager.CurrentPageView, depth + 1, shown);
			} else if (view is ViewGroup group)
				for (var i = 0; i < group.ChildCount; i++)
					Print (text, group.GetChildAt (i), depth + 1, shown);
		}
	}

	// The context under the app's Application (Android's ContextImpl).
	sealed class DeviceContext : Android.Content.Context
	{
	}
}
