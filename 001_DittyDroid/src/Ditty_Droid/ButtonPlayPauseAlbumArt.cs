/*
 * A circular album-art thumbnail with a play/pause overlay that previews the song chosen in the
 * composition view model. On inflation it starts loading that song's thumbnail attachment, crops
 * it to a circle, and binds the song's IsPlaying flag one way into this view's IsPlaying, which
 * swaps the overlay icon. Tapping the overlay stops the preview or starts it through SongPlayer,
 * deciding by the state the binding last pushed in. ChosenSong must be set before the view is
 * created, because both the image load and the binding read it.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using FFImageLoading;
using FFImageLoading.Views;
using FFImageLoading.Work;
using FFImageLoading.Transformations;
using GalaSoft.MvvmLight.ExtendedHelpers;
using GalaSoft.MvvmLight.Helpers;
using Ditty.DAL;
using Ditty.Common;
using Ditty.ViewModel;
using Android.Widget;
using Android.Support.V7.Widget;

namespace Ditty_Droid
{
    public class ButtonPlayPauseAlbumArt : FrameLayout
    {
        readonly Context context;
        Binding playPauseBinding;
        bool isPlaying;
        ImageViewAsync _albumArt;

        public ImageViewAsync AlbumArt
        {
            get { return _albumArt ?? (_albumArt = FindViewById<ImageViewAsync>(Resource.Id.imageview_albumart)); }
        }

        AppCompatImageView _imageViewPausePlayIcon;

        public AppCompatImageView PlayPauseIcon
        {
            get { return _imageViewPausePlayIcon ?? (_imageViewPausePlayIcon = FindViewById<AppCompatImageView>(Resource.Id.icon_imageview_play_pause)); }
        }

        FrameLayout _playPauseView;

        public FrameLayout PlayPauseView
        {
            get { return _playPauseView ?? (_playPauseView = FindViewById<FrameLayout>(Resource.Id.frameLayout_play_pause)); }
        }

        public CompositionViewModel ViewModelComposition
        {
            get { return App.Locator.Composition; }
        }

        /// <summary>
        /// Mirrors ChosenSong.IsPlaying through the binding set up in Initialize.
        /// </summary>
        public bool IsPlaying
        {
            get
            {
                return isPlaying;
            }

            set
            {
                // The icon is changed only when the value actually changes. The play_refresh
                // drawable is shown while playing, and icon_play otherwise.
                if (isPlaying != value)
                {
                    isPlaying = value;
                    if (isPlaying)
                        PlayPauseIcon.SetImageResource(Resource.Drawable.play_refresh);
                    else
                        PlayPauseIcon.SetImageResource(Resource.Drawable.icon_play);
                }
            }
        }

        public ButtonPlayPauseAlbumArt(Context context) : base(context)
        {
            this.context = context;
            Initialize();
        }

        public ButtonPlayPauseAlbumArt(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.context = context;
            Initialize();
        }

        public ButtonPlayPauseAlbumArt(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            this.context = context;
            Initialize();
        }

        void Initialize()
        {
            // The layout is inflated into this view before the image load and the binding, because
            // both look up child views through the lazy properties.
            Inflate(context, Resource.Layout.select_ringtone_album_art, this);

            // The stream is read by ChosenSong's DatabaseId when the loader runs. A failed load is
            // retried twice, 100 ms apart, and the image appears without a fade, cropped to a
            // circle.
            ImageService.Instance.LoadStream(
                 token => 
                 {
                    return Ditty.DataAccess.Instance.GetAttachmentStream(ViewModelComposition.ChosenSong.DatabaseId, DittyConstants.AttachmentName_Thumbnail);
                }).Retry(2, 100).FadeAnimation(false, false).Transform(new CircleTransformation()).Into(AlbumArt);

            //the button is initialized dynamically in case isPlaying is changed outside of this class
            if (playPauseBinding != null)
                playPauseBinding.Detach();

            // OneWay binding: each change to ChosenSong.IsPlaying goes through the IsPlaying
            // setter, which updates the icon, and the view never writes the value back.
            playPauseBinding = this.SetBinding(() => ViewModelComposition.ChosenSong.IsPlaying,
                                               () => this.IsPlaying,
                                               BindingMode.OneWay);

            if (PlayPauseView != null)
            {
                PlayPauseView.Click += (object sender, EventArgs e) => 
                {
                        // Reads the field rather than the song, so the choice follows the last
                        // value delivered by the binding.
                        if (isPlaying)
                        {
                            SongPlayer.Instance.StopPreview();
                        }
                        else
                        {
                            SongPlayer.Instance.PlayPreview(ViewModelComposition.ChosenSong);
                        }
                };
            }
        }
    }
}
