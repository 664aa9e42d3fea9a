namespace Ditty.Enums
{
    // ShareActivity passes (int)SunsetLake to ILoginSignUpView.ShowForGuestShare, which uses it as a layout resource id.
    public enum LoginSignUpDialogStyle
    {
        SunsetLake
    }
}
