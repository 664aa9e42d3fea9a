namespace Ditty.Common.Enums
{
    /// <summary>
    /// Don't change the order of these.
    /// </summary>
    public enum HorizontalPosition
    {
        Left,
        Middle,
        Right
    }
}
