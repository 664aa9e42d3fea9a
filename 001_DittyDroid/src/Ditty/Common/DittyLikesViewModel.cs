using System;
using System.Threading.Tasks;

using Ditty.ViewModel;
using Ditty.Model;
using Ditty.SAL.Social;
using Ditty.Utils.Time;

namespace Ditty.Common
{
	// The users who liked a Ditty, newest first, a page at a time.
	public class DittyLikesViewModel : GenericViewModel
	{
		const int PageSize = 50;

		bool isLoading;

		/// <summary>
		/// Raised after each page; true when the list is complete.
		/// </summary>
		public event Action<bool> LikesLoadingComplete;

		public string DittyId { get; private set; }

		public GenericObservableCollection<UserModel> UserList { get; } = new GenericObservableCollection<UserModel>();

		public DittyLikesViewModel()
		{
			Title = Locator.StringService.GetString("page_title_likes");
		}

		/// <summary>
		/// Shows the likes of the Ditty, from the first page.
		/// </summary>
		public async Task LoadLikes(string dittyId)
		{
			DittyId = dittyId;
			UserList.Clear();
			isLoading = false;
			await LoadMoreLikes();
		}

		public async Task LoadMoreLikes()
		{
			if (isLoading || string.IsNullOrEmpty(DittyId))
			{
				return;
			}

			isLoading = true;
			var dittyId = DittyId;
			try
			{
				var before = UserList.Count > 0 ? UserList[UserList.Count - 1].CreateTime : TimeUtils.GetUTCNowInvariant().AddMinutes(1);
				var users = await SocialService.Instance.GetLikesUsersList(dittyId, PageSize, ParserHelpers.DateTimeToMs(before));
				if (dittyId != DittyId)
				{
					return;
				}
				foreach (var user in users)
				{
					UserList.Add(user);
				}
				LikesLoadingComplete?.Invoke(users.Count < PageSize);
			}
			catch (Exception e)
			{
				Locator.CrashLogService.Report(e);
				LikesLoadingComplete?.Invoke(true);
			}
			finally
			{
				isLoading = false;
			}
		}
	}
}
