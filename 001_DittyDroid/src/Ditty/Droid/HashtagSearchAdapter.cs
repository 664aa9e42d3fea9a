/*
 * Supplies a RecyclerView with hashtag search results from the shared search view model reached
 * through App.Locator. The adapter keeps its own List copy of the view model's observable
 * SearchList and rebuilds it, then calls NotifyDataSetChanged, whenever that collection changes.
 * The change handler is attached in the constructor and on attach to a RecyclerView, and removed
 * on detach and in the finalizer. In trending mode, position 0 is a "trending" header row and the
 * hashtag rows are shifted down by one. Binding the row whose position is the last index of
 * SearchList, while no download is running, asks the view model to load more.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Android.Support.V7.Widget;
using Android.Views;
using System.Linq;
using Android.App;
using Ditty.Common;
using Android.Widget;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Support.V4.View;

namespace Ditty.Droid
{
	public class HashtagSearchAdapter : RecyclerView.Adapter
	{
		Activity mContext;

		HashtagListCell HashtagView;
		TextView TrendingTextView;

		bool isTrending;

		const int TYPE_HEADER = 0;
		const int TYPE_CELL = 1;

		public SearchHashtagViewModel SearchHashtagVM => App.Locator.SearchHashtag;
       
		public List<HashtagSearchModel> HashtagList { get; private set; }

		public HashtagSearchAdapter(Activity context, bool isTrending = false)
		{
			this.isTrending = isTrending;
			mContext = context;

			// Binding reads this snapshot, so it stays unchanged between change notifications.
			HashtagList = SearchHashtagVM.SearchList.ToList();
			SearchHashtagVM.SearchList.CollectionChanged += SearchList_CollectionChanged;
		}

		~HashtagSearchAdapter()
		{
			SearchHashtagVM.SearchList.CollectionChanged -= SearchList_CollectionChanged;
		}

		public override void OnAttachedToRecyclerView(RecyclerView recyclerView)
		{
			base.OnAttachedToRecyclerView(recyclerView);
			// Removing before adding leaves exactly one subscription, even though the constructor
			// already subscribed or the adapter is attached again.
			SearchHashtagVM.SearchList.CollectionChanged -= SearchList_CollectionChanged;
			SearchHashtagVM.SearchList.CollectionChanged += SearchList_CollectionChanged;
			HashtagList = SearchHashtagVM.SearchList.ToList();
			NotifyDataSetChanged();
		}

		public override void OnDetachedFromRecyclerView(RecyclerView recyclerView)
		{
			SearchHashtagVM.SearchList.CollectionChanged -= SearchList_CollectionChanged;
			base.OnDetachedFromRecyclerView(recyclerView);
		}

		void SearchList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			HashtagList = SearchHashtagVM.SearchList.ToList();
			NotifyDataSetChanged();
		}

		class HashtagViewHolder : RecyclerView.ViewHolder
		{
			public HashtagListCell CellView { get; set; }

			public HashtagViewHolder(HashtagListCell cellView, Activity context) : base(cellView)
			{
				ViewCompat.SetElevation(cellView, AndroidUtils.ConvertDpToPixels(2));
				// Turning off clipping lets the 2dp elevation shadow draw outside the cell bounds.
				cellView.SetClipChildren(false);
				cellView.SetClipToPadding(false);
				cellView.SetBackgroundColor(new Color(ContextCompat.GetColor(context, Resource.Color.cell_color)));
				CellView = cellView;
			}
		}

		class TrendingViewHolder : RecyclerView.ViewHolder
		{
			public TextView CellView { get; set; }

			public TrendingViewHolder(TextView cellView, Activity context) : base(cellView)
			{
				var newLayParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
				cellView.LayoutParameters = newLayParams;
				cellView.SetPadding(AndroidUtils.ConvertDpToPixels(16), AndroidUtils.ConvertDpToPixels(16), AndroidUtils.ConvertDpToPixels(0), AndroidUtils.ConvertDpToPixels(7));

				cellView.SetText(Resource.String.trending);
				cellView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.text_color)));
				cellView.SetTextSize(Android.Util.ComplexUnitType.Dip, 24);
				cellView.SetBackgroundColor(new Color(ContextCompat.GetColor(context, Resource.Color.cell_color)));
				ViewCompat.SetElevation(cellView, AndroidUtils.ConvertDpToPixels(2));
				AndroidUtils.SetFont(cellView, "Black");

				CellView = cellView;
			}
		}

		/// <summary>
		/// The header is counted only in trending mode with a non-empty list. For example, 5
		/// trending items give 6 rows, and 0 items give 0 rows, so a header never shows alone.
		/// </summary>
		public override int ItemCount => HashtagList != null && HashtagList.Count > 0 && isTrending ? HashtagList.Count + 1 : HashtagList.Count;


		public override long GetItemId(int position)
		{
			return position;
		}

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			// This compares against the SearchList count rather than ItemCount. In trending mode,
			// with 5 items, it fires at position 4, one row before the last.
			if (position == SearchHashtagVM.SearchList.Count - 1 && !SearchHashtagVM.IsDownloading)
			{
				ReachedBottomOfList();
			}

			switch (holder.ItemViewType)
			{
				case TYPE_HEADER:
					break;
				case TYPE_CELL:
					var vh = holder as HashtagViewHolder;
					// In trending mode position 0 is always the header type, so cell rows map back
					// by one: position 3 shows HashtagList[2].
					if (isTrending && position != 0)
					{
						vh.CellView.SetHashTagInfo(HashtagList[position - 1]);
					}
					else
					{
						vh.CellView.SetHashTagInfo(HashtagList[position]);
					}
					break;
			}
		}


		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			RecyclerView.ViewHolder vh;
			if (viewType == TYPE_HEADER)
			{
				// These fields keep only the most recently created header and cell views.
				TrendingTextView = new TextView(mContext);
				vh = new TrendingViewHolder(TrendingTextView, mContext);
			}
			else
			{
				HashtagView = new HashtagListCell(mContext, isTrending);
				vh = new HashtagViewHolder(HashtagView, mContext);
			}
			return vh;
		}

		public override int GetItemViewType(int position)
		{
			if (position == 0 && isTrending)
			{
				return TYPE_HEADER;
			}
			return TYPE_CELL;
		}

		async void ReachedBottomOfList()
		{
			// The binding call does not wait for this. New results reach the adapter through the
			// CollectionChanged handler.
			await SearchHashtagVM.LoadMore();
		}
	}
}
