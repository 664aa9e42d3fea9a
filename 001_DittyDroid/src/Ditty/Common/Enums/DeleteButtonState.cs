/*
 * Four delete button states, from Cancel at zero to Hide at three.
 */
namespace Ditty.Common.Enums
{
    public enum DeleteButtonState
    {
        Cancel,
        Delete,
        LoopingDelete,
        Hide
    }
}
