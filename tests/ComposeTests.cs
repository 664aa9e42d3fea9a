using System.Linq;
using Android.Views;
using Android.Widget;
using Xunit;

namespace DittyDroid.Tests
{
	/// <summary>
	/// Composition's word entry, choice of song, purchase sheet and shop, each test on a new user
	/// past onboarding.
	/// </summary>
	public class ComposeTests
	{
		// A new user past onboarding: composition is open.
		static AppOnDevice StartComposing ()
		{
			var app = new AppOnDevice ();
			app.PassOnboarding ();
			Assert.Equal ("CompositionActivity", app.TopActivity);
			return app;
		}

		// A tap on the item of a list (the item views carry no id of their own).
		static void TapItem (AppOnDevice app, string listId, int position)
		{
			var list = (ListView) app.Device.Find (listId);
			// The list's children begin with its header views, so a position among the items is
			// shifted by their count.
			list.GetChildAt (position + list.HeaderViewsCount).PerformClick ();
			app.Device.Pump ();
		}

		// The views of that id within the view of id rootId, in screen order.
		static View [] FindAll (AppOnDevice app, string rootId, string id)
		{
			// An id name that is not in Resource.Id gives a null field, and this line then throws.
			var value = (int) typeof (Ditty_Droid.Resource.Id).GetField (id).GetValue (null);
			// Unlike Find, this returns every match, such as one button per cell.
			return Descendants (app.Device.Find (rootId)).Where (v => v.Id == value).ToArray ();
		}

		/// <summary>
		/// Depth first, each view before its children. The Descendants of EnhanceTests goes one
		/// level at a time instead.
		/// </summary>
		static System.Collections.Generic.IEnumerable<View> Descendants (View view)
		{
			yield return view;
			if (view is ViewGroup group)
				for (var i = 0; i < group.ChildCount; i++)
					foreach (var v in Descendants (group.GetChildAt (i)))
						yield return v;
		}

		static bool Shown (AppOnDevice app, string id) => app.Device.Find (id).Visibility == ViewStates.Visible;

		[Fact]
		public void TypedWordsDriveCounterProgressAndNext ()
		{
			using var app = StartComposing ();
			Assert.False (Shown (app, "nextButtonEnabled"));

			app.Type ("composition_text_entry", "Hello there");
			// "Hello there" has 11 characters of the 120 allowed: 120 - 11 = 109 left, and
			// progress is 1 - 11/120 ≈ 0.908.
			Assert.Contains ("#text_input_counter \"109\"", app.Screen);
			Assert.True (Shown (app, "nextButtonEnabled"));
			var progressBar = (Ditty_Droid.ProgressBar) app.Device.Find ("composition_progress_bar");
			Assert.Equal (1f - 11f / 120f, progressBar.Progress, 3);

			// words with no letter or digit, then no words: Next stays off
			app.Type ("composition_text_entry", "!!!");
			// "!!!" has no letter or digit, so it counts as no words.
			Assert.False (Shown (app, "nextButtonEnabled"));
			app.Type ("composition_text_entry", "");
			Assert.Contains ("#text_input_counter \"120\"", app.Screen);
			Assert.Equal (1f, progressBar.Progress, 3);
			Assert.False (Shown (app, "nextButtonEnabled"));
			// Enabled and disabled Next are two views, one of them visible at a time.
			Assert.True (Shown (app, "nextButtonDisabled"));
		}

		[Fact]
		public void SongHomeCategoryChoosesAFreeSongForComposition ()
		{
			using var app = StartComposing ();
			app.Tap ("composition_open_songhome_layout");
			Assert.Equal ("SongHomeActivity", app.TopActivity);
			// explore: the categories of the content database
			var explore = app.Screen;
			Assert.True (explore.IndexOf ("\"HOTTEST\"") < explore.IndexOf ("\"LOVE\"") && explore.IndexOf ("\"LOVE\"") < explore.IndexOf ("\"PARTY\""), explore);

			// the hottest tab lists the hottest songs
			((Android.Support.Design.Widget.TabLayout) app.Device.Find ("tabs")).GetTabAt (1).Select ();
			app.Device.Pump ();
			var hottest = app.Screen;
			Assert.Contains ("\"Happy Birthday\"", hottest);
			Assert.Contains ("\"Rock On\"", hottest);
			Assert.DoesNotContain ("\"Country Road\"", hottest);
			((Android.Support.Design.Widget.TabLayout) app.Device.Find ("tabs")).GetTabAt (0).Select ();
			app.Device.Pump ();

			// the Love category opens its song list
			FindAll (app, "pager", "galleryCellTapView") [1].PerformClick ();
			app.Device.Pump ();
			Assert.Equal ("SongCategoryActivity", app.TopActivity);
			var love = app.Screen;
			Assert.Contains ("\"LOVE\"", love);
			Assert.True (love.IndexOf ("\"Love You\"") < love.IndexOf ("\"Good Morning\""), love);
			Assert.DoesNotContain ("\"Party Time\"", love);

			// Good Morning is free: choosing it returns to composition with it chosen
			TapItem (app, "SongListView", 1);
			Assert.Equal ("CompositionActivity", app.TopActivity);
			Assert.Contains ("#song_title \"Good Morning\" shown", app.Screen);

			app.Type ("composition_text_entry", "Rise and shine");
			Assert.True (Shown (app, "nextButtonEnabled"));
			Assert.Contains ("#nextButtonText \"NEXT\"", app.Screen);

			// Next goes on to enhance with the words
			app.Tap ("nextButtonEnabled");
			Assert.Equal ("EnhanceActivity", app.TopActivity);
		}

		[Fact]
		public void SongNotFreeShowsPurchaseSheetAndStaysLockedWhenUnpaid ()
		{
			using var app = StartComposing ();
			app.Tap ("composition_open_songhome_layout");
			FindAll (app, "pager", "galleryCellTapView") [1].PerformClick ();
			app.Device.Pump ();
			Assert.Equal ("SongCategoryActivity", app.TopActivity);
			// Love You's price button, the first song of the list.
			var loveYouPrice = FindAll (app, "SongListView", "songCardButton") [0];

			// its price opens the purchase sheet and turns to Buy
			loveYouPrice.PerformClick ();
			app.Device.Pump ();
			Assert.Contains ("#songCardButton \"Buy\" shown", app.Screen);
			Assert.Contains ("#bundle_bottom_sheet_tv \"This song is also in our Love Pack\" shown", app.Screen);

			// buying: the store answers unpaid, the song keeps its price
			loveYouPrice.PerformClick ();
			app.Device.Pump ();
			Assert.Contains ("#songCardButton \"$0.99\" shown", app.Screen);

			// chosen anyway, it stays to be tried, not owned
			TapItem (app, "SongListView", 0);
			Assert.Equal ("CompositionActivity", app.TopActivity);
			Assert.Contains ("#song_title \"Love You\" shown", app.Screen);
			// A song not owned reads TRY where a free one reads NEXT.
			Assert.Contains ("#nextButtonText \"TRY\"", app.Screen);
		}

		[Fact]
		public void HottestSongsChooseTheSongTappedAndTheBannerOpensTheHottestPack ()
		{
			using var app = StartComposing ();
			// the list's banner is its header: the first song and the second each come back as tapped
			foreach (var (nth, title) in new [] { (2, "Good Morning"), (1, "Happy Birthday") }) {
				// Choosing a song returns to composition, so song home is opened again each round.
				app.Tap ("composition_open_songhome_layout");
				Assert.Null (app.Device.ShowPage ("tabs", 2));
				Assert.Null (app.Device.Tap ("songTitleView", nth));
				Assert.Contains ("#song_title \"" + title + "\" shown", app.Screen);
			}
			app.Tap ("composition_open_songhome_layout");
			Assert.Null (app.Device.ShowPage ("tabs", 2));
			app.Tap ("viewPopularButton");
			Assert.Equal ("SongBundleActivity", app.TopActivity);
			var bundle = app.Screen;
			Assert.Contains ("\"Hottest Pack\"", bundle);
			Assert.True (bundle.IndexOf ("\"Happy Birthday\"") < bundle.IndexOf ("\"Rock On\""), bundle);
		}

		[Fact]
		public void ShopListsBundlesAndOpensOneWithItsPrice ()
		{
			using var app = StartComposing ();
			app.Tap ("composition_shop_button");
			Assert.Equal ("ShopActivity", app.TopActivity);
			var shop = app.Screen;
			Assert.True (shop.IndexOf ("\"Love Pack\"") < shop.IndexOf ("\"Rock Pack\""), shop);
			Assert.Contains ("#subtitle_textview \"Turn it up.\"", shop);

			// The second shop entry, Rock Pack, following the order checked above.
			FindAll (app, "listView1", "shopViewPackButton") [1].PerformClick ();
			app.Device.Pump ();
			Assert.Equal ("SongBundleActivity", app.TopActivity);
			var bundle = app.Screen;
			Assert.Contains ("\"Rock Pack\"", bundle);
			Assert.True (bundle.IndexOf ("\"Rock On\"") < bundle.IndexOf ("\"Party Time\""), bundle);
			Assert.DoesNotContain ("\"Love You\"", bundle);
			// the store's price of the bundle
			Assert.Contains ("#bundle_bottom_sheet_price_btn \"$0.99\" shown", bundle);
		}
	}
}
