/*
 * Shows the placeholder for an empty feed, switching its background colour, icon and message to
 * match whichever feed type the main feed view model has selected. Initialize inflates the layout
 * into this view. It then binds the view model's FeedTypeSelected one way onto SelectedDittyFeed,
 * whose setter calls SetCurrentFeedSelection to restyle the children. The child views are found
 * lazily through cached lookups, so they can only be used once the layout has been inflated. Both
 * view models come from the shared App.Locator rather than being passed in.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.ViewModel;
using GalaSoft.MvvmLight.Helpers;

namespace Ditty_Droid
{
    public class EmptyFeedFeatureView : RelativeLayout
    {
        /// <summary>
        /// Keeps the binding objects referenced for as long as this view lives, since MvvmLight
        /// bindings that nothing references can be collected and stop updating.
        /// </summary>
        readonly List<GalaSoft.MvvmLight.Helpers.Binding> bindings = new List<GalaSoft.MvvmLight.Helpers.Binding>();

        FeedType selectedDittyFeed;
        RelativeLayout layout;
        DittyTextView textViewMessage;
        AppCompatImageButton emptyFeedImage;

        /// <summary>
        /// All three inflation constructors run the same Initialize, so the view behaves the same
        /// whether it is built in code or from XML.
        /// </summary>
        public EmptyFeedFeatureView(Android.Content.Context context) : base(context) { Initialize(); }
        public EmptyFeedFeatureView(Android.Content.Context context, IAttributeSet attrs) : base(context, attrs) { Initialize(); }
        public EmptyFeedFeatureView(Android.Content.Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Initialize(); }

        public DittyFeedViewModel ViewModelDittyFeed
        {
            get { return App.Locator.DittyFeed; }
        }
        public MainFeedViewModel ViewModelMainFeed
        {
            get { return App.Locator.MainFeed; }
        }

        public RelativeLayout RelativeLayout
        {
            // Each lookup caches the first non-null FindViewById result. A null result is stored
            // as null, so the `??` retries the lookup on the next access.
            get { return layout ?? (layout = FindViewById<RelativeLayout>(Resource.Id.EmptyFeedBackground)); }
        }
        public DittyTextView MessageView
        {
            get { return textViewMessage ?? (textViewMessage = FindViewById<DittyTextView>(Resource.Id.FeedsEmptyView_Message)); }
        }
        public AppCompatImageButton EmptyFeedImage
        {
            get { return emptyFeedImage ?? (emptyFeedImage = FindViewById<AppCompatImageButton>(Resource.Id.EmptyFeedImage)); }
        }


        public FeedType SelectedDittyFeed
        {
            get { return selectedDittyFeed; }
            // Every assignment restyles the view through SetCurrentFeedSelection, including one
            // that repeats the current value.
            set
            {
                selectedDittyFeed = value;

                SetCurrentFeedSelection(value);
            }
        }


        void Initialize()
        {
            Inflate(Context, Resource.Layout.EmptyFeedFeatureView, this);

            // One-way binding: changes to FeedTypeSelected flow into SelectedDittyFeed and never
            // back to the view model.
            bindings.Add(this.SetBinding(() => ViewModelMainFeed.FeedTypeSelected, () => SelectedDittyFeed, GalaSoft.MvvmLight.Helpers.BindingMode.OneWay));
            // Applies the current feed type directly so the view is styled right after inflation.
            SelectedDittyFeed = ViewModelMainFeed.FeedTypeSelected;
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
        }

        /// <summary>
        /// Sets the background, icon, message text and text colour for the given feed type. Every
        /// branch sets the message alpha to 0.54, so the text is drawn at 54% opacity. Main, Public
        /// and any unlisted value share the same white background, public icon and public message.
        /// </summary>
        public void SetCurrentFeedSelection(FeedType feedType)
        {
            switch (feedType)
            {
                case FeedType.Main:
                    RelativeLayout.SetBackgroundColor(new Color(ContextCompat.GetColor(Context, Resource.Color.white)));
                    EmptyFeedImage.SetImageResource(Resource.Drawable.ic_menu_empty_feed_public);
                    MessageView.Text = Resources.GetText(Resource.String.feed_empty_public);

                    MessageView.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.black)));
                    MessageView.Alpha = 0.54f;

                    break;

                case FeedType.Public:
                    RelativeLayout.SetBackgroundColor(new Color(ContextCompat.GetColor(Context, Resource.Color.white)));
                    EmptyFeedImage.SetImageResource(Resource.Drawable.ic_menu_empty_feed_public);
                    MessageView.Text = Resources.GetText(Resource.String.feed_empty_public);

                    MessageView.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.black)));
                    MessageView.Alpha = 0.54f;
                    break;

                // Private is the only case with a coloured background (feed_private) and white
                // text; all other cases pair a white background with black text.
                case FeedType.Private:
                    RelativeLayout.SetBackgroundColor(new Color(ContextCompat.GetColor(Context, Resource.Color.feed_private)));
                    EmptyFeedImage.SetImageResource(Resource.Drawable.ic_menu_empty_feed_private);
                    MessageView.Text = Resources.GetText(Resource.String.feed_empty_private);

                    MessageView.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.white)));
                    MessageView.Alpha = 0.54f;

                    break;

                case FeedType.Likes:
                    RelativeLayout.SetBackgroundColor(new Color(ContextCompat.GetColor(Context, Resource.Color.white)));
                    EmptyFeedImage.SetImageResource(Resource.Drawable.ic_menu_empty_feed_likes);
                    MessageView.Text = Resources.GetText(Resource.String.feed_empty_likes);

                    MessageView.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.black)));
                    MessageView.Alpha = 0.54f;

                    break;

                // OtherUser reuses the public icon but shows the creator message.
                case FeedType.OtherUser:
                    RelativeLayout.SetBackgroundColor(new Color(ContextCompat.GetColor(Context, Resource.Color.white)));
                    EmptyFeedImage.SetImageResource(Resource.Drawable.ic_menu_empty_feed_public);
                    MessageView.Text = Resources.GetText(Resource.String.feed_empty_creator);

                    MessageView.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.black)));
                    MessageView.Alpha = 0.54f;

                    break;

                case FeedType.Activity:
                    RelativeLayout.SetBackgroundColor(new Color(ContextCompat.GetColor(Context, Resource.Color.white)));
                    EmptyFeedImage.SetImageResource(Resource.Drawable.ic_menu_empty_feed_activity);
                    MessageView.Text = Resources.GetText(Resource.String.feed_empty_activity);

                    MessageView.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.black)));
                    MessageView.Alpha = 0.54f;

                    break;

                default:
                    RelativeLayout.SetBackgroundColor(new Color(ContextCompat.GetColor(Context, Resource.Color.white)));
                    EmptyFeedImage.SetImageResource(Resource.Drawable.ic_menu_empty_feed_public);
                    MessageView.Text = Resources.GetText(Resource.String.feed_empty_public);

                    MessageView.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.black)));
                    MessageView.Alpha = 0.54f;
                    break;
            }
        }
    }
}
