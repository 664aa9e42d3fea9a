/*
 * A RecyclerView adapter that shows a grid of video and image cells from the library view model's
 * VideoModels. Binding marks the active cell, formats the clip duration and loads a MediaStore
 * thumbnail on a background task. The bitmap is posted to the UI thread only if the holder still
 * shows the same thumbnail key. A click moves the clicked cell's state from Default to Add to
 * Check, and clicks are ignored while the active cell is in Check. The recycler stored on attach
 * is passed to each new cell.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Threading.Tasks;using Android.Content;using Android.Graphics;using Android.OS;using Android.Support.V7.GridLayout;using Android.Support.V7.Widget;using Android.Views;using Android.Widget;using Android.Database;using Android.Provider;
using Ditty;
using Ditty.Common.Enums;
using Ditty.Common;
using Ditty.Model;
using Ditty.Utils;
using Ditty.ViewModel;
using Android.App;

namespace Ditty_Droid
{
	public class EnhanceVideosAdapter : Android.Support.V7.Widget.RecyclerView.Adapter
	{
		private Context mContext;
		private Android.App.Activity mActivity;
		private RecyclerView ScrollView;

		public VideoLibraryViewModel ViewModelVideoLibrary { get { return App.Locator.VideoLibrary; } }
		public EnhanceViewModel ViewModelEnhance { get { return App.Locator.Enhance; } }

		private GenericObservableCollection<VideoCellViewModel> _videoModelsRef;
		public GenericObservableCollection<VideoCellViewModel> VideoModelsRef { get { return _videoModelsRef; } set { _videoModelsRef = value; } }

		public EnhanceVideosAdapter(Context context)
		{
			this.mContext = context;
			// The as cast leaves this null when the context is not an Activity. LoadThumbnailAsync
			// uses it to post bitmaps back to the UI thread.
			this.mActivity = context as Android.App.Activity;
			// Binding reads this reference, while the active-cell check and OnItemClick read
			// VideoModels directly. Positions agree while both point to the same collection.
			VideoModelsRef = App.Locator.VideoLibrary.VideoModels;
		}

		public override long GetItemId(int position)
		{
			// The id is just the position, so an item's id changes when items before it are
			// inserted or removed.
			return position;
		}

		/// <summary>
		/// Called by RecyclerView when it starts observing this Adapter.
		/// </summary>
		public override void OnAttachedToRecyclerView(Android.Support.V7.Widget.RecyclerView recyclerView)
		{
			base.OnAttachedToRecyclerView(recyclerView);
			this.ScrollView = recyclerView;
		}

		public override void OnBindViewHolder(Android.Support.V7.Widget.RecyclerView.ViewHolder holder, int position)
		{
			VideoViewHolder viewHolder = holder as VideoViewHolder;
			string previousKey = viewHolder.VideoItem?.ThumbnailKey;

			//set vars
			viewHolder.VideoItem = VideoModelsRef[position].VideoItem;
            viewHolder.CellView.VideoModel = VideoModelsRef[position];
            // Clears the old bitmap first so a recycled holder does not show the previous item's
            // picture while the new one loads.
            viewHolder.Thumbnail.SetImageBitmap(null);

			if (viewHolder.VideoItem != null)
			{
				//view updates
				if (ViewModelVideoLibrary.VideoModels.IndexOf(ViewModelVideoLibrary.CurrentActiveCellModel) != position)
				{
					//inactive
					viewHolder.AddGraphic.Visibility = ViewStates.Invisible;
					viewHolder.Button.Visibility = ViewStates.Invisible;
					viewHolder.Checkmark.Visibility = ViewStates.Invisible;

					viewHolder.VisualElements.ScaleX = 1.0f;
					viewHolder.VisualElements.ScaleY = 1.0f;
				}
				else
				{
					//active
					viewHolder.AddGraphic.Visibility = ViewStates.Visible;
					viewHolder.Button.Visibility = ViewStates.Visible;
					viewHolder.Checkmark.Visibility = ViewStates.Invisible;

					// The active cell shrinks to 90% and shows its add graphic and button.
					viewHolder.VisualElements.ScaleX = 0.90f;
					viewHolder.VisualElements.ScaleY = 0.90f;
				}

				TimeSpan t = TimeSpan.FromSeconds(viewHolder.VideoItem.Duration);
				// Text is set only when the seconds part is non-zero. For example, 125 s gives
				// "2:05", while 120 s leaves the text as it was.
				if (t.Seconds != 0)
				{
					viewHolder.ClipDuration.Text = string.Format("{0}:{1:00}", (int)t.TotalMinutes, t.Seconds);
				}
				if (viewHolder.VideoItem.IsImage)
				{
					viewHolder.ClipDuration.Text = string.Empty;
					// The thumbnail loads off the UI thread. The lambda reads viewHolder.VideoItem
					// when it runs, not when it is queued.
					System.Threading.Tasks.Task.Run(() =>
					{
						this.LoadThumbnailAsync(viewHolder, viewHolder.VideoItem.ThumbnailKey, false, viewHolder.VideoItem.Orientation);
					}).LogExceptions();
				}
				else
				{
					System.Threading.Tasks.Task.Run(() =>
					{
						this.LoadThumbnailAsync(viewHolder, viewHolder.VideoItem.ThumbnailKey, true);
					}).LogExceptions();
				}
			}
		}

		public override Android.Support.V7.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			// Inflate your custom cell layout
			EnhanceGridViewCell cell = new EnhanceGridViewCell(this.mContext);
			// Set earlier by OnAttachedToRecyclerView.
			cell.Recycler = this.ScrollView;

			VideoViewHolder holder = new VideoViewHolder(cell);
			holder.Thumbnail = cell.FindViewById<ImageView>(Resource.Id.EnhanceVideoItem_Thumbnail);
			holder.ClipDuration = cell.FindViewById<TextView>(Resource.Id.EnhanceVideoItem_ClipDuration);
			holder.Button = cell.FindViewById<ImageView>(Resource.Id.buttonTopLayout_image);
			holder.AddGraphic = cell.FindViewById<RelativeLayout>(Resource.Id.EnhanceVideoItem_AddGraphic);
			holder.VisualElements = cell.FindViewById<RelativeLayout>(Resource.Id.EnhanceVideoItem_VisualElements);
			holder.Checkmark = cell.FindViewById<AppCompatImageView>(Resource.Id.EnhanceVideoItem_Checkmark);
			holder.Checkmark.Visibility = ViewStates.Invisible;
			
			return holder;
		}

		public void OnItemClick(View view, int position)
		{
			//Rules for video enabled interface:
			// --If a cell inside the video stage is active, do nothing.

			if (ViewModelVideoLibrary.CurrentActiveCellModel != null)
			{
				if (ViewModelVideoLibrary.CurrentActiveCellModel.VideoState == VideoCellState.Check)
				{
					return;
				}
			}

			ViewModelEnhance.SelectedLibraryVideo = position;
			ViewModelVideoLibrary.CurrentActiveCellModel = ViewModelVideoLibrary.VideoModels[position];
			// Default becomes Add and Add becomes Check, each followed by ApplyCurrentVideoCell.
			// Other states only update the selection.
			switch (ViewModelVideoLibrary.CurrentActiveCellModel.VideoState)
			{
				case VideoCellState.Default:
					ViewModelVideoLibrary.CurrentActiveCellModel.VideoState = VideoCellState.Add;
					ViewModelVideoLibrary.ApplyCurrentVideoCell();
					break;
				case VideoCellState.Add:
					ViewModelVideoLibrary.CurrentActiveCellModel.VideoState = VideoCellState.Check;
					ViewModelVideoLibrary.ApplyCurrentVideoCell();
					break;

				default:
					break;
			}
		}

		void LoadThumbnailAsync(VideoViewHolder viewHolder, string thumbnailKey, bool isVideo, int orientation = 0)
		{
			Bitmap bmp;

			if (isVideo)
			{
				bmp = GetThumbnailBitmap(thumbnailKey);
			}
			else
			{
				bmp = GetImageThumbnailBitmap(thumbnailKey);

				// The orientation is in degrees. A value of 90 yields a bitmap with its width and
				// height swapped.
				if (orientation != 0)
				{
					var matrix = new Matrix();
					matrix.SetRotate(orientation);
					bmp = Bitmap.CreateBitmap(bmp, 0, 0, bmp.Width, bmp.Height, matrix, true);
				}
			}

			// The holder may have been rebound while the bitmap loaded. The bitmap is set only if
			// its key still matches, so one item's thumbnail does not land on another item.
			if (viewHolder.VideoItem.ThumbnailKey == thumbnailKey)
			{
				this.mActivity.RunOnUiThread(() =>
				{
					viewHolder.Thumbnail.SetImageBitmap(bmp);
				});
			}
			else
			{
				Console.WriteLine("Can't update " + viewHolder.VideoItem.ThumbnailKey + " to " + thumbnailKey);
			}
		}

		public Bitmap GetThumbnailBitmap(string key)
		{
			ContentResolver cr = mContext.ContentResolver;
			try
			{
				int k = -1;
				// The key is parsed as an integer MediaStore id. A non-numeric key, or any
				// exception from the lookup, returns null, and null clears the image.
				bool valid = Int32.TryParse(key, out k);
				if (valid)
				{
					var bm = MediaStore.Video.Thumbnails.GetThumbnail(cr, k, VideoThumbnailKind.MicroKind, null);
					return bm;
				}
			}
			catch (Exception)
			{
			}
			return null;
		}

		public Bitmap GetImageThumbnailBitmap(string key)
		{
			ContentResolver cr = mContext.ContentResolver;
			try
			{
				int k = -1;
				bool valid = Int32.TryParse(key, out k);
				if (valid)
				{
					// Same as GetThumbnailBitmap, but using the image thumbnail store.
					var bm = MediaStore.Images.Thumbnails.GetThumbnail(cr, k, ThumbnailKind.MicroKind, null);
					return bm;
				}
			}
			catch (Exception)
			{
			}
			return null;
		}



		public override int ItemCount
		{
			get
			{
				// A null collection shows as an empty grid.
				if (VideoModelsRef != null)
				{
					return VideoModelsRef.Count;
				}
				return 0;
			}
		}

		/// <summary>
		/// Holds the child views found once in OnCreateViewHolder, plus the bound VideoItem that
		/// the thumbnail key check compares against.
		/// </summary>
		public class VideoViewHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
		{
			public VideoViewHolder(EnhanceGridViewCell cellView) : base(cellView)
			{
				CellView = cellView;
			}

			public EnhanceGridViewCell CellView { get; set; }
			public ImageView Thumbnail { get; set; }
			public TextView ClipDuration { get; set; }
			public ImageView Button { get; set; }
			public RelativeLayout AddGraphic { get; set; }
			public AppCompatImageView Checkmark { get; set; }
			public RelativeLayout VisualElements { get; set; }
			public VideoItem VideoItem { get; set; }
		}
	}
}
