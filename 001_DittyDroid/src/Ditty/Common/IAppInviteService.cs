namespace Ditty.Common
{
	public interface IAppInviteService
	{
	}
}
