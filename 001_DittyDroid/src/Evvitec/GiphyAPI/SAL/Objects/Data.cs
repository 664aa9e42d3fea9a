namespace Evvitec.GiphyAPI.SAL.Objects
{
    /// <summary>
    /// The one GIF a Giphy translate answer holds.
    /// </summary>
    public class Data : Datum
    {
    }
}
