/*
 * Three camera modes; None comes last, so its value is two.
 */
namespace Ditty.Common.Enums
{
    public enum CameraMode
    {
        Front,
        Back,
        None
    }
}
