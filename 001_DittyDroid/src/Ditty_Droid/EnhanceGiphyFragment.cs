/*
 * Shows the GIF tab's add button and wires both its add and shuffle buttons to the enhance view
 * model's GIF command. The button switches into shuffle mode whenever the shuffle count is above
 * zero. The view is inflated in OnCreateView. After the first global layout pass has sized the
 * root, the button is resized to a square.
 */
using System;
using GalaSoft.MvvmLight.Helpers;
using System.Collections.Generic;

using Android.Support.V4.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.OS;

using Ditty.ViewModel;

namespace Ditty_Droid
{
	public class EnhanceGiphyFragment : Fragment
	{
		/// <summary>
		/// Keeps the bindings referenced for as long as the fragment lives.
		/// </summary>
		List<Binding> bindings = new List<Binding>();

		public EnhanceGiphyFragment () {}
		public EnhanceViewModel ViewModelEnhance { get { return App.Locator.Enhance; } }

		public ViewGroup RootView {get;set;}
		private ButtonAddGifs _buttonGifs;
		public ButtonAddGifs ButtonGifs { 
			get { 
				// Looked up lazily from RootView, so it must not be read before OnCreateView has
				// set RootView.
				if (_buttonGifs == null) 
				{
					_buttonGifs = RootView.FindViewById<ButtonAddGifs> (Resource.Id.button_add_gifs);
				}
				return _buttonGifs; 
			} 
		}
			
		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			//Return the controlled xml doc. Map the lsitview
			RootView = (ViewGroup)inflater.Inflate (Resource.Layout.edit_screen_tab_gif, container, false);
			// Cleared so the lookup below uses the newly inflated view rather than a button from
			// an earlier view.
			_buttonGifs = null;

			ButtonGifs.ButtonAdd.Click += (sender, e) =>
			{
				Ditty.Common.Locator.TooltipService.KillTooltip();
			};
			ButtonGifs.ButtonShuffle.Click += (sender, e) =>
			{
			};
			// Both buttons run the same command, and the add button's Click handler also removes
			// any tooltip.
			ButtonGifs.ButtonAdd.SetCommand ("Click", App.Locator.Enhance.GifButtonCommand);
			ButtonGifs.ButtonShuffle.SetCommand ("Click", App.Locator.Enhance.GifButtonCommand);

			// Converts the count to a flag: 0 gives false and 3 gives true.
			bindings.Add(this.SetBinding(()=>ViewModelEnhance.ShuffleCount, ()=>ButtonGifs.IsInShuffleMode, BindingMode.OneWay)
				.ConvertSourceToTarget(shuffleCount=>shuffleCount>0));

			return RootView;
		}

		public override void OnActivityCreated (Bundle savedInstanceState)
		{
			base.OnActivityCreated (savedInstanceState);


			RootView.ViewTreeObserver.GlobalLayout += LayoutAddGifsButton;
		}


		void LayoutAddGifsButton (object sender, EventArgs e)
		{
			// The square's side is 77% of the root height, but at least 80 dp. A 400 px root gives
			// 308 px unless 80 dp converts to more.
			int buttonSize = (int)Math.Max (RootView.Height * 0.77f, AndroidUtils.ConvertDpToPixels (80));
			var layout = new FrameLayout.LayoutParams (buttonSize, buttonSize, GravityFlags.CenterHorizontal | GravityFlags.CenterVertical);
			ButtonGifs.LayoutParameters = layout;
			// Unsubscribing here makes the sizing run on the first layout pass only.
			RootView.ViewTreeObserver.GlobalLayout -= LayoutAddGifsButton;
		}
	}
}
