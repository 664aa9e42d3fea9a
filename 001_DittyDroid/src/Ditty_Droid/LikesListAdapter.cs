/*
 * Serves the list straight from the view model: Count and each row read
 * DittyLikesViewModel.UserList at call time, and any change to that collection redraws the list.
 * Paging is held back by two flags. GetView sets isDownloadingList when it asks for more.
 * LikesLoadingComplete clears that flag and records in listComplete whether the list is finished.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Ditty.Common;
using Ditty.ViewModel;

namespace Ditty_Droid
{
	/// <summary>
	/// The users who liked a Ditty (DittyLikesViewModel.UserList), each in a FollowingListCell:
	/// tapping opens the profile, its button follows. The next page loads near the end of the list.
	/// </summary>
	public class LikesListAdapter : BaseAdapter
	{
		readonly Activity context;
		readonly DittyLikesViewModel likesModel;
		bool listComplete;
		bool isDownloadingList;

		public LikesListAdapter(Activity context, DittyLikesViewModel likesModel)
		{
			this.context = context;
			this.likesModel = likesModel;

			likesModel.LikesLoadingComplete += LoadMoreComplete;
			likesModel.UserList.CollectionChanged += (sender, e) => NotifyDataSetChanged();
		}

		void LoadMoreComplete(bool complete)
		{
			listComplete = complete;
			isDownloadingList = false;
		}

		public List<UserModel> UsersList
		{
			// Returns a fresh copy, so changes to it don't touch the view model's list.
			get { return new List<UserModel>(likesModel.UserList); }
		}

		public override int Count
		{
			get { return likesModel.UserList.Count; }
		}

		public override Java.Lang.Object GetItem(int position)
		{
			return null;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var cell = convertView as FollowingListCell ?? new FollowingListCell(context);
			cell.UserAccountInfo = likesModel.UserList[position];

			// With 30 users, showing row 20 or later asks for the next page once, and asks no more
			// until the load reports back or while the list is complete.
			if (position >= Count - 10 && !isDownloadingList && !listComplete)
			{
				isDownloadingList = true;
				_ = likesModel.LoadMoreLikes();
			}

			return cell;
		}
	}
}
