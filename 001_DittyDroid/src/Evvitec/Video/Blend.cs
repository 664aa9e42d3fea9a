namespace Evvitec.Video
{
    /// <summary>
    /// Defines how to draw a mesh when it overlaps another.
    /// </summary>
    public enum Blend
    {
        Normal        = 0,
        Multiply      = 1
    }
}
