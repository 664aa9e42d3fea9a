/*
 * Four video cell states, with Default at zero.
 */
namespace Ditty.Common.Enums
{
	public enum VideoCellState
	{
		Default,
		Loading,
		Add,
		Check
	}
}
