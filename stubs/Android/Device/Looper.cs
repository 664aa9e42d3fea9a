// Stand-in for Android.OS.Looper and its message queue: the stand-in device's one UI thread. Handler
// posts, RunOnUiThread and async continuations (through the SynchronizationContext that the device
// installs on its UI thread) queue here; the device pumps the main looper until it is idle.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.OS
{
	public partial class Looper : Java.Lang.Object
	{
		[ThreadStatic] static Looper current;
		static Looper main;
		static readonly Stopwatch clock = Stopwatch.StartNew ();

		readonly List<(long due, long seq, Action action)> queue = new List<(long, long, Action)> ();
		long seq, posts;
		bool quit;

		Looper (Thread thread) { Thread = thread; }

		internal Thread Thread { get; set; }

		// Milliseconds of the device's clock: real time, plus what the main looper skipped ahead for delayed posts.
		internal static long Skipped;
		internal static long Now => clock.ElapsedMilliseconds + Interlocked.Read (ref Skipped);

		public static Looper MainLooper {
			get {
				if (main == null)
					Interlocked.CompareExchange (ref main, new Looper (null), null);
				return main;
			}
		}

		public static Looper MyLooper () => current ?? (main != null && main.Thread == Thread.CurrentThread ? main : null);

		public static void Prepare ()
		{
			if (MyLooper () != null)
				throw new InvalidOperationException ("Only one Looper may be created per thread");
			current = new Looper (Thread.CurrentThread);
		}

		// The loops of the app's own threads that run (Prepare, then Loop, until Quit).
		static int looping;
		internal static int Looping => Volatile.Read (ref looping);

		// Runs this thread's looper until Quit.
		public static void Loop ()
		{
			var looper = MyLooper () ?? throw new InvalidOperationException ("No Looper; Looper.Prepare() wasn't called on this thread.");
			Interlocked.Increment (ref looping);
			try {
				LoopOn (looper);
			} finally {
				Interlocked.Decrement (ref looping);
			}
		}

		static void LoopOn (Looper looper)
		{
			while (true) {
				Action action;
				lock (looper.queue) {
					if (looper.quit)
						return;
					if (!looper.TakeDue (out action)) {
						var wait = looper.queue.Count == 0 ? Timeout.Infinite : (int) Math.Max (1, Math.Min (int.MaxValue, looper.queue [0].due - Now));
						Monitor.Wait (looper.queue, wait);
						continue;
					}
				}
				action ();
			}
		}

		public void Quit ()
		{
			lock (queue) {
				quit = true;
				queue.Clear ();
				Monitor.PulseAll (queue);
			}
		}

		// A new boot starts with an empty queue.
		internal void Clear ()
		{
			lock (queue)
				queue.Clear ();
		}

		internal bool IsCurrentThread => Thread == System.Threading.Thread.CurrentThread;

		internal void Post (Action action, long delayMillis)
		{
			lock (queue) {
				if (quit)
					return;
				var item = (Now + Math.Max (0, delayMillis), seq++, action);
				var i = queue.FindIndex (q => q.due > item.Item1);
				queue.Insert (i < 0 ? queue.Count : i, item);
				posts++;
				Monitor.PulseAll (queue);
			}
		}

		// Under the lock: takes the first message that is due.
		bool TakeDue (out Action action)
		{
			action = null;
			if (queue.Count == 0 || queue [0].due > Now)
				return false;
			action = queue [0].action;
			queue.RemoveAt (0);
			return true;
		}

		// Runs the main looper's messages until it is idle: nothing due, no post within a short quiet
		// time, and no async operation of the app outstanding (waited for up to idleTimeout of real time).
		// Delayed posts are brought due by skipping the clock ahead, up to maxSkip a pump. Bounded.
		internal void PumpUntilIdle (Func<int> pendingOperations, TimeSpan idleTimeout, long maxSkip = 30000, int maxMessages = 100000, int quietMillis = 50)
		{
			var deadline = clock.Elapsed + idleTimeout;
			long skippedHere = 0;
			// a steady stream of posts (a timer of the app) ends the pump at the deadline too
			for (var n = 0; n < maxMessages && clock.Elapsed < deadline;) {
				Action action;
				lock (queue) {
					if (!TakeDue (out action)) {
						var seen = posts;
						Monitor.Wait (queue, quietMillis);
						if (TakeDue (out action)) {
						} else if (posts != seen) {
							continue;
						} else if (queue.Count > 0 && skippedHere + (queue [0].due - Now) <= maxSkip) {
							var skip = Math.Max (0, queue [0].due - Now);
							skippedHere += skip;
							Interlocked.Add (ref Skipped, skip);
							continue;
						} else if (pendingOperations () > 0 && clock.Elapsed < deadline) {
							continue;
						} else
							return;
					}
				}
				n++;
				action ();
			}
		}
	}
}

namespace Android.Device
{
	// The UI thread's SynchronizationContext: continuations of the app's awaits queue on the main looper.
	sealed class UiSynchronizationContext : System.Threading.SynchronizationContext
	{
		int operations;

		internal int Operations => Volatile.Read (ref operations);

		public override void Post (SendOrPostCallback d, object state) => Android.OS.Looper.MainLooper.Post (() => d (state), 0);

		public override void Send (SendOrPostCallback d, object state)
		{
			if (Android.OS.Looper.MainLooper.IsCurrentThread) {
				d (state);
				return;
			}
			using (var done = new ManualResetEventSlim ()) {
				System.Exception error = null;
				Post (s => { try { d (s); } catch (System.Exception e) { error = e; } finally { done.Set (); } }, state);
				done.Wait ();
				if (error != null)
					throw new System.Reflection.TargetInvocationException (error);
			}
		}

		public override void OperationStarted () => Interlocked.Increment (ref operations);
		public override void OperationCompleted () => Interlocked.Decrement (ref operations);
		public override System.Threading.SynchronizationContext CreateCopy () => this;
	}
}
