/*
 * RecyclerView view holders that each keep a typed reference to their custom cell view and pass
 * data, stop and reset calls straight through to it, plus a crash reporter that sends exception
 * messages to Crashlytics.
 */
using System;
using static Android.Support.V7.Widget.RecyclerView;
using Ditty.Common;
using Ditty.Model;

namespace Ditty_Droid
{
    public class DittyFeedFooterViewHolder : ViewHolder
    {
        public DittyFeedFooterViewHolder(DittyFeedFooterView footerView) : base(footerView)
        {
            // The view is kept typed here so callers can reach it without casting the base
            // ItemView.
            this.FooterView = footerView;
        }

        public DittyFeedFooterView FooterView { get; set; }
    }

	public class MyProfileUserInfoViewHolder : ViewHolder
	{
		public MyProfileUserInfoViewHolder(MyProfileUserInfo userInfoView) : base(userInfoView)
		{
			this.CellView = userInfoView;
		}

		public MyProfileUserInfo CellView { get; set; }
	}

    public class DittyFeedViewHolder : ViewHolder
    {
        public DittyFeedViewHolder(DittyFeedVideoCell cellView) : base(cellView)
        {
			this.CellView = cellView;
        }

        public DittyFeedVideoCell CellView { get; set; }

        /// <summary>
        /// Setting the property hands the model to the cell, which does any refresh itself.
        /// </summary>
        public void SetVideoModel(DittyVideo model)
        {
            CellView.VideoModel = model;
        }

        public void StopVideo()
        {
            CellView.StopVideo();
        }

        public void Reset()
        {
            CellView.Reset();
        }
    }

    public class CrashLogService : ICrashLogService
    {
        public CrashLogService()
        {
            
        }

        public void Report(System.Exception ex)
        {
            // Only the message is wrapped into a new Throwable, so the .NET exception type and
            // stack trace are not reported; a null ex throws NullReferenceException.
            Com.Crashlytics.Android.Crashlytics.LogException(new Java.Lang.Throwable(ex.Message));
        }
    }

    public class ActivityViewHolder : ViewHolder
    {
        public ActivityViewHolder(ActivitiesListCell cellView) : base(cellView)
        {
            this.CellView = cellView;
        }

        public ActivitiesListCell CellView { get; set; }

        public void setActivityInfo(ActivityInfo info)
        {
            CellView.ActivityInfo = info;
        }
    }
}
