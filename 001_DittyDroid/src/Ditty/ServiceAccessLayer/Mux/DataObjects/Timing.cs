namespace Ditty.ServiceAccessLayer.Mux.DataObjects
{
    /// <summary>
    /// The timing data of a song render that the FX animations are made for.
    /// </summary>
    public class Timing
    {
    }
}
