namespace Ditty.Common
{
	public interface IFindFriendsSocialAndContactsConnectionSerivce
	{
	}
}
