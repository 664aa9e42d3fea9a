/*
 * Six upload states, from Default at zero to Done at five, in declaration order.
 */
namespace Ditty.Common.Enums
{
    public enum UploadStatus
    {
        Default,
        Uploading,
        Success,
        Finishing,
        Failed,
        Done 
    }
}
