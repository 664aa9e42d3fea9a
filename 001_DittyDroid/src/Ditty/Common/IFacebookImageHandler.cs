/*
 * Declares no members, so implementers only take on this type.
 */
namespace Ditty.Common
{
	public interface IFacebookImageHandler
	{
	}
}
