namespace Ditty.Common
{
	public interface IFriendFinderService
	{
	}
}
