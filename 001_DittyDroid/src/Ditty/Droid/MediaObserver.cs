/*
 * Reloads the asset service's media list each time the observed content reports a change; the
 * handler passed to the constructor sets which thread runs OnChange.
 */
using System;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Net;
using Ditty;
using Ditty.Common;
using Ditty.Common.Enums;
using Ditty_Droid;

namespace Ditty.Droid
{
	public class MediaObserver : ContentObserver
	{
		private AssetService assetService;

		public MediaObserver(AssetService service, Android.OS.Handler handle) : base(handle)
		{
			assetService = service;
		}

		public override void OnChange(bool selfChange, Android.Net.Uri uri)
		{
			base.OnChange(selfChange, uri);
			assetService.LoadMediaList();
		}
	}

}
