/*
 * One tappable row on the share screen that names an export target and shows its icon on a
 * coloured circle. Setting Type picks the label, the icon and the circle colour for one of seven
 * targets. A tap on the row sends that Type to the delegate. The circle is a single oval
 * ShapeDrawable made once, recoloured on each Type change and then set as the icon background.
 */
using System;

using Android.Content;
using Android.Support.Constraints;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Ditty.Common;

namespace Ditty.Droid
{
    public class ShareScreenShareOptionView : ConstraintLayout, Android.Views.View.IOnClickListener
    {
        public ShareScreenShareOptionView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Inflate(Context, Resource.Layout.view_share_screen_share_option_view, this);

            parentLayout = FindViewById<ConstraintLayout>(Resource.Id.parent);

            iconBackgroundView = FindViewById<AppCompatImageView>(Resource.Id.iconBackground);
            iconImageView = FindViewById<AppCompatImageView>(Resource.Id.iconImageView);
            titleLabelView = FindViewById<TextView>(Resource.Id.titleLabel);

            // One drawable per view, reused for every Type; only its paint colour changes.
            iconBackgroundDrawable = new Android.Graphics.Drawables.ShapeDrawable();
            // The oval fills the background view's bounds, so a square view gives a circle.
            iconBackgroundDrawable.Shape = new Android.Graphics.Drawables.Shapes.OvalShape();

            // The listener sits on the inner parent layout, whose id is the one OnClick checks.
            parentLayout.SetOnClickListener(this);
        }

        public interface ExportOptionDelegate
        {
            void ExportOptionClicked(ShareScreenShareOptionViewType type);
        }

        public ExportOptionDelegate Delegate { get; set; }

        private ConstraintLayout parentLayout;

        private AppCompatImageView iconBackgroundView;
        private AppCompatImageView iconImageView;
        private TextView titleLabelView;

        private Android.Graphics.Drawables.ShapeDrawable iconBackgroundDrawable;

        private ShareScreenShareOptionViewType _type;
        public ShareScreenShareOptionViewType Type
        {
            get { return _type; }
            set
            {
                _type = value;
                // Seven targets are handled here; any other value keeps the label, the icon and
                // the colour from before.
                switch (value)
                {
                    case ShareScreenShareOptionViewType.CameraRoll:
                        {
                            titleLabelView.SetText("Save to Device", TextView.BufferType.Normal);
                            iconImageView.SetImageResource(Resource.Mipmap.icon_save_on_white);
                            // ContextCompat turns the colour resource into an ARGB int, which is
                            // wrapped in a Color for the paint.
                            iconBackgroundDrawable.Paint.Color = new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.dittyGreen));
                        }
                        break;
                    case ShareScreenShareOptionViewType.Snapchat:
                        {
                            titleLabelView.SetText("Share to Snapchat", TextView.BufferType.Normal);
                            iconImageView.SetImageResource(Resource.Mipmap.icon_snapchat_on_white);
                            iconBackgroundDrawable.Paint.Color = new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.dittySnapchatYellow));
                        }
                        break;
                    case ShareScreenShareOptionViewType.Instagram:
                        {
                            titleLabelView.SetText("Share to Instagram", TextView.BufferType.Normal);
                            iconImageView.SetImageResource(Resource.Mipmap.icon_instagram_on_white);
                            iconBackgroundDrawable.Paint.Color = new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.dittyInstagram));
                        }
                        break;
                    case ShareScreenShareOptionViewType.Twitter:
                        {
                            titleLabelView.SetText("Share to Twitter", TextView.BufferType.Normal);
                            iconImageView.SetImageResource(Resource.Mipmap.icon_twitter_on_white);
                            iconBackgroundDrawable.Paint.Color = new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.dittyTwitter));
                        }
                        break;
                    case ShareScreenShareOptionViewType.Facebook:
                        {
                            titleLabelView.SetText("Share to Facebook", TextView.BufferType.Normal);
                            iconImageView.SetImageResource(Resource.Mipmap.icon_facebook_on_white);
                            iconBackgroundDrawable.Paint.Color = new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.dittyFacebook));
                        }
                        break;
                    case ShareScreenShareOptionViewType.Messenger:
                        {
                            titleLabelView.SetText("Share to Messenger", TextView.BufferType.Normal);
                            iconImageView.SetImageResource(Resource.Mipmap.icon_messenger_on_white);
                            iconBackgroundDrawable.Paint.Color = new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.dittyMessenger));
                        }
                        break;
                    case ShareScreenShareOptionViewType.Other:
                        {
                            // Other uses the app's own pink lavender, while the targets above use
                            // colour resources named after each service.
                            titleLabelView.SetText("Other Share Options", TextView.BufferType.Normal);
                            iconImageView.SetImageResource(Resource.Mipmap.icon_share_on_white);
                            iconBackgroundDrawable.Paint.Color = new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.dittyPinkLavender));
                        }
                        break;
                }
                // Assigned after the switch for every value, unhandled ones included, so even an
                // unknown Type shows the circle with its previous or default paint colour.
                iconBackgroundView.Background = iconBackgroundDrawable;
            }
        }

        public void OnClick(View v)
        {
            // Only the parent row's id triggers the report, so clicks routed here from any other
            // view are ignored.
            if (v.Id == Resource.Id.parent)
            {
                // Sends whatever Type was last set, so one delegate can handle every option row.
                Delegate?.ExportOptionClicked(Type);
            }
        }
    }
}
