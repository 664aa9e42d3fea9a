namespace Ditty.Common.Enums
{
    /// <summary>
    /// Changed from old name Profile_Type
    /// </summary>
    public enum ProfileType
    {
        Public,
        Private
    }
}
