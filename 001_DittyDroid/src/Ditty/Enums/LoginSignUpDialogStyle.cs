namespace Ditty.Enums
{
    // ShareActivity passes (int)SunsetLake to ILoginSignUpView.ShowForGuestShare, which uses it as a layout resource id.
    public enum LoginSignUpDialogStyle
    {
        SunsetLake = Ditty_Droid.Resource.Layout.login_signup_dialog_sunset_lake
    }
}
