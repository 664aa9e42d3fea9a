using System;
using System.Linq;
using System.Threading;
using Android.Views;
using Ditty.ViewModel;
using Xunit;

namespace DittyDroid.Tests
{
	/// <summary>
	/// The enhance screen: playback, GIFs, recorded and library clips, camera toggles, and leaving
	/// with clips.
	/// </summary>
	public class EnhanceTests
	{
		// A new user's words, then Next: enhance opens, its Ditty is built (the loading overlay goes) and the
		// first visit's tutorial is tapped away.
		static AppOnDevice StartEnhancing (string words = "Hello there my friend")
		{
			// a new process of the app: no category chosen yet (other tests' choices stay in the static session)
			Ditty.Common.DittySession.Instance.CategoryChosen = null;
			var app = new AppOnDevice ();
			app.PassOnboarding ();
			app.Type ("composition_text_entry", words);
			app.Tap ("nextButtonEnabled");
			Assert.Equal ("EnhanceActivity", app.TopActivity);
			// The Ditty is built off the UI thread, so this waits for the overlay to go.
			app.Await (() => !Shown (app, "enhance_loading_overlay"));
			((View) app.Device.Find ("enhance_enhance_overlay").Parent).PerformClick ();
			// the timeline's seek bar runs a timer on the UI thread while clips are shown: pumps end at the timeout
			app.Device.IdleTimeout = TimeSpan.FromSeconds (1);
			app.Device.Pump ();
			return app;
		}

		static bool Shown (AppOnDevice app, string id) => app.Device.Find (id).Visibility == ViewStates.Visible;

		/// <summary>
		/// The play icon is the view's second child, so a change in the layout's order breaks this.
		/// </summary>
		static bool PlayIconShown (AppOnDevice app) => ((ViewGroup) app.Device.Find ("enhance_interaction_view")).GetChildAt (1).Visibility == ViewStates.Visible;

		// The objects of the scene the engine animates.
		static Evvitec.Video.SceneGraphObject [] Scene ()
		{
			var root = (Evvitec.Video.SceneGraphObject) typeof (OpenGLViewModel).GetField ("scene", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue (OpenGL);
			var all = new System.Collections.Generic.List<Evvitec.Video.SceneGraphObject> { root };
			// The list grows while it is walked, so it is walked by index, which a foreach would
			// not allow. The walk goes one level at a time.
			for (var i = 0; i < all.Count; i++)
				all.AddRange (all [i].Children);
			return all.ToArray ();
		}

		static OpenGLViewModel OpenGL => Ditty_Droid.App.Locator.OpenGL;

		[Fact]
		public void DittyPlaysFrameByFrameAndPausesWithTheTimeline ()
		{
			using var app = StartEnhancing ("Hello my friend");
			var words = OpenGL.DittyWords;
			Assert.Equal (new [] { "Hello", "my", "friend" }, words.Select (w => w.WordText));
			var timeline = (Ditty_Droid.VisualTimeLineBar) app.Device.Find ("enhance_timeline");
			Assert.Equal (OpenGL.SongData.Duration, timeline.TotalTime);
			Assert.True (timeline.ProgressBarOn);
			Assert.False (PlayIconShown (app));
			// the new user's song is free: no price bar
			Assert.False (((Ditty_Droid.PurchaseBar) app.Device.Find ("enhance_purchase_bar")).PurchaseBarEnabled);

			// the GL view's frames move the song on: the first word shows once it is sung
			app.Await (() => OpenGL.CurrentTime > words [0].StartTime * 1000 + 100);
			Assert.Contains (Scene (), o => o.enabled > 0 && o.mesh != null);

			// a tap pauses: the time stands, the play icon and an empty timeline bar show
			app.Tap ("enhance_interaction_view");
			Assert.False (OpenGL.IsPlaying);
			Assert.False (timeline.ProgressBarOn);
			var paused = OpenGL.CurrentTime;
			Thread.Sleep (100);
			app.Device.Pump ();
			// The time is unchanged after 100 ms and a pump, so the song is paused.
			Assert.Equal (paused, OpenGL.CurrentTime);
			Assert.True (PlayIconShown (app));

			// another plays on from there to the end of the song: the play icon is back, the bar empty
			app.Tap ("enhance_interaction_view");
			Assert.True (timeline.ProgressBarOn);
			// Uses the default 10 s, so the rest of the song must play within it.
			app.Await (() => PlayIconShown (app));
			Assert.False (OpenGL.IsPlaying);
			Assert.False (timeline.ProgressBarOn);
		}

		// The GIFs on the Ditty, by id, in song order.
		static string [] Gifs () => OpenGL.GifEntries.Select (e => System.IO.Path.GetFileNameWithoutExtension (e.filepath)).ToArray ();

		[Fact]
		public void GifsAreAddedAndShuffledAWordWithNoMatchKeepsTheDefaultTerm ()
		{
			// the server's GIFs: dog g1 g8, cat g2 g9, music (the default term) g6 g7 g12; none for "hello"
			using var app = StartEnhancing ("Hello dog and cat");
			string [] music = { "g6", "g7", "g12" }, dog = { "g1", "g8" }, cat = { "g2", "g9" };
			var first = Gifs ();
			// One GIF per word. The third word, "and", is not checked.
			Assert.Equal (4, first.Length);
			Assert.Contains (first [0], music);
			Assert.Contains (first [1], dog);
			Assert.Contains (first [3], cat);
			var gifButton = (Ditty_Droid.ButtonAddGifs) app.Device.Find ("button_add_gifs");
			Assert.False (gifButton.IsInShuffleMode);

			// add: other clips for the words that have more; the button turns to shuffle
			app.Tap ("buttonAdd_image");
			// The new clips load off the UI thread, so this waits for the count.
			app.Await (() => Ditty_Droid.App.Locator.Enhance.ShuffleCount == 1);
			var added = Gifs ();
			Assert.Contains (added [0], music);
			// Dog has just two GIFs, so the added one is the other of them.
			Assert.Equal (dog.Single (g => g != first [1]), added [1]);
			Assert.Equal (cat.Single (g => g != first [3]), added [3]);
			Assert.True (gifButton.IsInShuffleMode);
			Assert.True (OpenGL.IsPlaying);

			app.Tap ("buttonShuffle_image");
			app.Await (() => Ditty_Droid.App.Locator.Enhance.ShuffleCount == 2);
			// With two GIFs per word, the next shuffle gives back the first choices.
			Assert.Equal (first [1], Gifs () [1]);
			Assert.Equal (first [3], Gifs () [3]);
		}

		static void SelectTab (AppOnDevice app, int index)
		{
			((Android.Support.Design.Widget.TabLayout) app.Device.Find ("enhance_tab_layout")).GetTabAt (index).Select ();
			app.Device.Pump ();
		}

		static void Touch (AppOnDevice app, string id, MotionEventActions action)
		{
			// Down time and event time 0, a touch at (10, 10) inside the button, no meta keys.
			app.Device.Find (id).DispatchTouchEvent (MotionEvent.Obtain (0, 0, action, 10, 10, 0));
			app.Device.Pump ();
		}

		// Holds the record button for about that long (ms).
		static void Record (AppOnDevice app, int millis)
		{
			Touch (app, "button_record", MotionEventActions.Down);
			// Holding record plays the song.
			Assert.True (OpenGL.IsPlaying);
			Thread.Sleep (millis);
			Touch (app, "button_record", MotionEventActions.Up);
		}

		[Fact]
		public void HoldingRecordRecordsClipsIntoTheTimelineAndDeleteRemovesTheLast ()
		{
			using var app = StartEnhancing ();
			SelectTab (app, 2);
			Assert.Contains ("CameraModeSelector #enhance_camera_selector_view shown", app.Screen);
			var clips = OpenGL.VideoStitcher.VideoClips;

			// two clips, one after the other; each a file the camera wrote; the song pauses after each
			Record (app, 300);
			Record (app, 200);
			Assert.Equal (2, clips.Count);
			Assert.Equal (0, clips [0].startTime);
			// Times are in ms. The upper bound allows for the pumps' delays past the 300 ms hold.
			Assert.InRange (clips [0].endTime, 300, 1000);
			// The second clip begins where the first ends.
			Assert.Equal (clips [0].endTime, clips [1].startTime);
			Assert.All (clips, c => Assert.True (System.IO.File.Exists (OpenGL.VideoStitcher.GetSource (c).FilePath)));
			Assert.False (OpenGL.IsPlaying);
			var timeline = (ViewGroup) app.Device.Find ("enhance_timeline");
			// The timeline has 3 views of its own plus one per clip.
			Assert.Equal (3 + 2, timeline.ChildCount);
			Assert.Contains ("#enhance_delete_button \"Delete\" shown", app.Screen);

			// delete loops the last clip first; a second tap removes it
			app.Tap ("enhance_delete_button");
			Assert.Equal (2, clips.Count);
			app.Tap ("enhance_delete_button");
			Assert.Single (clips);
			Assert.Equal (3 + 1, timeline.ChildCount);
		}

		[Fact]
		public void APgSongKeepsToTheGifsTabAndTheOtherTabsShowTheTooltip ()
		{
			Ditty.Common.DittySession.Instance.CategoryChosen = null;
			using var app = new AppOnDevice ();
			app.PassOnboarding ();
			// the Party category's PG song, tried
			app.Tap ("composition_open_songhome_layout");
			Assert.Null (app.Device.Tap ("galleryCellTapView", 3));
			Assert.Null (app.Device.Tap ("songTitleView", 3));
			app.Type ("composition_text_entry", "Hello dog");
			app.Tap ("nextButtonEnabled");
			Assert.Equal ("EnhanceActivity", app.TopActivity);
			var strip = (ViewGroup) ((ViewGroup) app.Device.Find ("enhance_tab_layout")).GetChildAt (0);
			// The GIFs tab at full alpha, the other two dimmed to 0.2.
			Assert.Equal (new [] { 1f, 0.2f, 0.2f }, Enumerable.Range (0, 3).Select (i => strip.GetChildAt (i).Alpha));

			Assert.Null (app.Device.ShowPage ("enhance_tab_layout", 2));
			Assert.Contains ("\"Show GIFs only\" shown", app.Screen);
			// Asking for the camera page leaves the pager on the GIFs page.
			Assert.Equal (0, ((Android.Support.V4.View.ViewPager) app.Device.Find ("enhance_pager")).CurrentItem);
		}

		// The views of that id under the view of id rootId, in screen order.
		static View [] FindAll (AppOnDevice app, string rootId, string id)
		{
			var value = (int) typeof (Ditty_Droid.Resource.Id).GetField (id).GetValue (null);
			return Descendants (app.Device.Find (rootId)).Where (v => v.Id == value).ToArray ();
		}

		// The view and the views under it, in screen order.
		static View [] Descendants (View root)
		{
			var all = new System.Collections.Generic.List<View> { root };
			for (var i = 0; i < all.Count; i++)
				if (all [i] is ViewGroup group)
					for (var c = 0; c < group.ChildCount; c++)
						all.Add (group.GetChildAt (c));
			return all.ToArray ();
		}

		[Fact]
		public void LibraryVideosListAsCellsOneIsPreviewedAndTrimmed ()
		{
			using var app = StartEnhancing ();
			var beach = app.Device.AddVideoToGallery ("beach.mp4", 3000);
			app.Device.AddVideoToGallery ("party.mp4", 1500);
			SelectTab (app, 1);
			app.Tap ("enhanceVideosFragment_accessBtn");
			var durations = FindAll (app, "enhanceVideosFragment_listView", "EnhanceVideoItem_ClipDuration").Select (v => ((Android.Widget.TextView) v).Text);
			// the videos first (then the images other tests left in the device's static media store)
			Assert.Equal (new [] { "0:03", "0:01" }, durations.Take (2));

			// a tap on a cell shows its video where the next clip goes, ready to trim
			var cellButton = FindAll (app, "enhanceVideosFragment_listView", "cell_media_picker_button") [0];
			cellButton.PerformClick ();
			app.Device.Pump ();
			Assert.Contains ("#enhance_delete_button \"Cancel\" shown", app.Screen);
			app.Tap ("enhance_trim_button");
			Assert.True (Shown (app, "enhance_range_slider"));
			var timeline = (Ditty_Droid.VisualTimeLineBar) app.Device.Find ("enhance_timeline");
			// The whole 3000 ms of the beach video, before any trim.
			Assert.Equal (3000, timeline.FakeClipLength);

			// the right handle let go at a third: a third of the video
			((Ditty_Droid.RangeSliderController) app.Device.Find ("enhance_range_slider")).RightHanldeEnded (1 / 3.0);
			app.Device.Pump ();
			Assert.InRange (timeline.FakeClipLength, 900, 1100);

			// Cancel drops the preview (and stops the timeline's seek bar timer)
			app.Tap ("enhance_delete_button");
			Assert.Equal (0, timeline.FakeClipLength);
			Assert.Empty (OpenGL.VideoStitcher.VideoClips);

			// a second tap on a previewed cell places its video: a clip of its length; the cell's check then fades
			var party = FindAll (app, "enhanceVideosFragment_listView", "cell_media_picker_button") [1];
			party.PerformClick ();
			// A second click with no pump between them: the first previews, the second places.
			party.PerformClick ();
			Assert.Equal (Ditty.Common.Enums.VideoCellState.Check, Ditty_Droid.App.Locator.VideoLibrary.VideoModels [1].VideoState);
			app.Device.Pump ();
			var clip = Assert.Single (OpenGL.VideoStitcher.VideoClips);
			Assert.Equal ((0, 1500), (clip.startTime, clip.endTime));
			Assert.Equal (0, timeline.FakeClipLength);
			// The check set by placing is gone after the pump.
			Assert.Equal (Ditty.Common.Enums.VideoCellState.Default, Ditty_Droid.App.Locator.VideoLibrary.VideoModels [1].VideoState);
			Assert.Contains ("#enhance_delete_button \"Delete\" shown", app.Screen);

			// delete removes it (no clip left, the timeline's seek bar timer stops: it would post into the next test's loop)
			app.Tap ("enhance_delete_button");
			app.Tap ("enhance_delete_button");
			Assert.Empty (OpenGL.VideoStitcher.VideoClips);
		}
	

		static EnhanceViewModel Enhance => Ditty_Droid.App.Locator.Enhance;

		[Fact]
		public void KaraokeAndTorchToggleOnTheCameraTabTheTorchLightsTheCamera ()
		{
			using var app = StartEnhancing ();
			Assert.False (Shown (app, "enhance_karaoke_button"));
			SelectTab (app, 2);
			var camera = CommonServiceLocator.ServiceLocator.Current.GetInstance<Evvitec.Video.ICameraService> ();

			app.Tap ("enhance_karaoke_button");
			Assert.True (Enhance.KaraokeEnabled);
			Assert.True (app.Device.Find ("enhance_karaoke_button").Activated);
			// Karaoke does not light the torch.
			Assert.False (camera.IsTorchOn ());

			// the torch: the camera's flash mode follows each tap
			app.Tap ("enhance_flash_button");
			Assert.True (Enhance.TorchEnabled && camera.IsTorchOn ());
			app.Tap ("enhance_flash_button");
			Assert.False (Enhance.TorchEnabled || camera.IsTorchOn ());
			app.Tap ("enhance_flash_button");
			// The torch is left on and karaoke is turned off, so the tab change alone must put the
			// torch out.
			app.Tap ("enhance_karaoke_button");
			Assert.False (Enhance.KaraokeEnabled);

			// leaving the camera tab puts the torch out and hides both toggles
			SelectTab (app, 0);
			Assert.False (Enhance.TorchEnabled);
			Assert.False (Shown (app, "enhance_flash_button") || Shown (app, "enhance_karaoke_button"));
		}
	
		// A tap on the button of the dialog on top that reads text (the device lists shown dialogs in Dialog.Showing).
		static void TapDialogButton (AppOnDevice app, string text)
		{
			var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance;
			// A static field, so it is read with a null target.
			var showing = (System.Collections.IList) typeof (Android.App.Dialog).GetField ("Showing", flags).GetValue (null);
			// The last dialog listed is the one on top.
			var content = (View) typeof (Android.App.Dialog).GetProperty ("Content", flags).GetValue (showing [showing.Count - 1]);
			// Single fails when no button, or more than one, reads text.
			Descendants (content).OfType<Android.Widget.Button> ().Single (b => b.Text == text).PerformClick ();
			app.Device.Pump ();
		}

		[Fact]
		public void BackWithClipsAsksToConfirmKeepStaysDiscardGoesBack ()
		{
			using var app = StartEnhancing ();
			SelectTab (app, 2);
			Record (app, 200);
			// Off so the dialog stays up to be tapped. The setting is static, so finally restores
			// it even when an assertion fails.
			Android.Device.StandInDevice.ConfirmsAtOnce = false;
			try {
				app.Device.Back ();
				Assert.Contains ("\"Discard your clips?\" shown", app.Screen);
				TapDialogButton (app, "Keep");
				Assert.Equal ("EnhanceActivity", app.TopActivity);
				Assert.DoesNotContain ("Discard your clips?", app.Screen);
				Assert.Single (OpenGL.VideoStitcher.VideoClips);

				app.Device.Back ();
				TapDialogButton (app, "Discard");
				Assert.Equal ("CompositionActivity", app.TopActivity);
			} finally {
				Android.Device.StandInDevice.ConfirmsAtOnce = true;
			}
		}

		[Fact]
		public void GifsInTurnThenAPlacedClipPlayUnderTheWordsAndIntoTheExport ()
		{
			// the video reader says each file it starts to play: "Starting to play video <file>"
			var log = new System.IO.StringWriter ();
			// Restored in finally, or later tests would write into this log.
			var console = Console.Out;
			Console.SetOut (log);
			try {
				using var app = StartEnhancing ("Hello dog and cat");
				// Console.SetOut wraps the writer in a synchronized one whose writes lock that
				// wrapper. Locking Console.Out therefore keeps the reader's threads from writing
				// while the log is read.
				string [] Played () { lock (Console.Out) return System.Text.RegularExpressions.Regex.Matches (log.ToString (), "Starting to play video (.*)").Select (m => System.IO.Path.GetFileNameWithoutExtension (m.Groups [1].Value.Trim ())).ToArray (); }
				var gifs = Gifs ();
				// One play per GIF, and then they must match in song order.
				app.Await (() => Played ().Length >= 4);
				Assert.Equal (gifs, Played ());

				// paused and played on part-way through the clip that plays from start (ms), the clip plays on from there, its frames drawn under the words
				var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
				var reader = (Ditty_Droid.VideoReader) typeof (Ditty.Droid.VideoService).GetField ("videoReader", flags).GetValue (Ditty_Droid.App.Locator.VideoService);
				var frame = (Evvitec.Video.SceneGraphObject) typeof (OpenGLViewModel).GetField ("clipFrame", flags).GetValue (OpenGL);
				void PauseAndPlayOnInside (double start)
				{
					// At least 300 ms into the clip before the pause.
					app.Await (() => OpenGL.CurrentTime > start + 300);
					app.Tap ("enhance_interaction_view");
					// How far into the clip the pause came, in ms.
					var into = OpenGL.CurrentTime - start;
					var count = Played ().Length;
					app.Tap ("enhance_interaction_view");
					// Waits for a new play to start and for more than 4 frames to be ready.
					app.Await (() => Played ().Length > count && reader.mTexture?.ReadyCount () > 4);
					// playStartUS is in µs: pausing 450 ms in needs a start between 449 and 550
					// ms.
					Assert.InRange ((long) typeof (Ditty_Droid.VideoReader).GetField ("playStartUS", flags).GetValue (reader) / 1000, into - 1, into + 100);
					// Cleared, so a texture set again proves that a new frame was drawn.
					frame.texture = null;
					app.Await (() => frame.texture != null);
				}
				PauseAndPlayOnInside (OpenGL.GifEntries [3].startTime);
				Assert.Equal (gifs [3], Played ().Last ());

				// other GIFs, played from the start
				app.Tap ("buttonAdd_image");
				// Nine plays are the 4 first GIFs, the fourth one's replay and the 4 new GIFs.
				// Skip(5) leaves the new ones.
				app.Await (() => Enhance.ShuffleCount == 1 && Played ().Length >= 9);
				Assert.Equal (Gifs (), Played ().Skip (5));
				Assert.NotEqual (gifs, Gifs ());

				// a library video placed on the timeline plays at its place instead
				var clip = app.Device.AddVideoToGallery ("clip.mp4", 3000);
				SelectTab (app, 1);
				app.Tap ("enhanceVideosFragment_accessBtn");
				// The cells follow the order of the models, so the clip's index is the count of
				// models before it.
				var cell = FindAll (app, "enhanceVideosFragment_listView", "cell_media_picker_button") [Ditty_Droid.App.Locator.VideoLibrary.VideoModels.TakeWhile (m => m.VideoItem.FileUrl != clip).Count ()];
				cell.PerformClick ();
				cell.PerformClick ();
				app.Await (() => Played ().Last () == "clip");
				PauseAndPlayOnInside (OpenGL.VideoStitcher.VideoClips [0].startTime);
				Assert.Equal ("clip", Played ().Last ());

				// Next: the export plays it into the Ditty's video
				var played = Played ().Length;
				app.Tap ("enhance_toolbar_next_button");
				app.Await (() => app.TopActivity == "ShareActivity");
				Assert.Equal (new [] { "clip" }, Played ().Skip (played));

				// back on enhance, the clip goes (the timeline's seek bar timer stops: it would post into the next test's loop)
				app.Device.Back ();
				app.Tap ("enhance_delete_button");
				app.Tap ("enhance_delete_button");
				Assert.Empty (OpenGL.VideoStitcher.VideoClips);
			} finally {
				Console.SetOut (console);
			}
		}
	}
}
