using System;
using Android.Support.V4.App;
using Java.Lang;
using Android.Content;

using Ditty.ViewModel;
using GalaSoft.MvvmLight.Ioc;

namespace Ditty_Droid
{
	public class EnhancePagerAdapter : FragmentStatePagerAdapter
	{
		public SongHomeViewModel viewModelSongHome { get { return App.Locator.SongHome; } }

		public EnhancePagerAdapter (FragmentManager fm) : base(fm) { }

		public override Fragment GetItem (int position)
		{
			// Return the appropriate fragment for the tab at the specified position
			switch (position) 
			{
			// Left-most tab in our tab strip (Category #0)
			case 0:
				return new EnhanceGiphyFragment();
			case 1:
				return new EnhanceVideosFragment ();
			default:
				return new EnhanceRecordFragment ();
			}
		}

		public override int Count
		{
			get
			{
				//Look at song home view model

				return viewModelSongHome.tabControlViewModels.Count;
			}
		}

		public override Java.Lang.ICharSequence GetPageTitleFormatted (int position)
		{
			switch (position) 
			{
			// Left-most tab in our tab strip (Category #0)
			case 0:
				return new Java.Lang.String (Android.App.Application.Context.Resources.GetString (Resource.String.tab_label_edit_add_gif));
			case 1:
				return new Java.Lang.String(Android.App.Application.Context.Resources.GetString (Resource.String.tab_label_edit_add_video));
			default:
				return new Java.Lang.String(Android.App.Application.Context.Resources.GetString (Resource.String.tab_label_edit_add_record));
			}

		}
	}

}
