/*
 * Registers the account and sign-in view models with SimpleIoc and exposes each through a property
 * for the screens to bind to. The constructor in ViewModelLocator.cs calls RegisterAccounts after
 * pointing ServiceLocator at SimpleIoc.Default. Each property therefore resolves from that same
 * container and returns the one shared instance it holds for the type.
 */
using CommonServiceLocator;
using Ditty.Common;
using GalaSoft.MvvmLight.Ioc;

namespace Ditty.ViewModel
{
    public partial class ViewModelLocator
    {
        /// <summary>
        /// Implements the partial method declared in ViewModelLocator.cs. Each Register call here
        /// only records the type, so no view model is built at this point.
        /// </summary>
        partial void RegisterAccounts()
        {
            SimpleIoc.Default.Register<EditProfileViewModel>();
            SimpleIoc.Default.Register<ChangeEmailViewModel>();
            SimpleIoc.Default.Register<ContentFilterViewModel>();
            SimpleIoc.Default.Register<LogInButtonsViewModel>();
            SimpleIoc.Default.Register<SigninViewModel>();
            SimpleIoc.Default.Register<SignupViewModel>();
            SimpleIoc.Default.Register<PasswordResetViewModel>();
            SimpleIoc.Default.Register<TakeYourProfilePicViewModel>();
            SimpleIoc.Default.Register<AccountSettingsViewModel>();
            SimpleIoc.Default.Register<MobileNumberViewModel>();
        }

        /// <summary>
        /// Some property names do not follow the type names (FilterContent, LoginButtons,
        /// ProfilePic, ChangeMobilenumber), so a binding must use the property name. The getter
        /// looks the instance up on every read instead of caching it.
        /// </summary>
        public EditProfileViewModel EditProfile => ServiceLocator.Current.GetInstance<EditProfileViewModel>();
        public ChangeEmailViewModel ChangeEmail => ServiceLocator.Current.GetInstance<ChangeEmailViewModel>();
        public ContentFilterViewModel FilterContent => ServiceLocator.Current.GetInstance<ContentFilterViewModel>();
        public LogInButtonsViewModel LoginButtons => ServiceLocator.Current.GetInstance<LogInButtonsViewModel>();
        public SigninViewModel Signin => ServiceLocator.Current.GetInstance<SigninViewModel>();
        public SignupViewModel Signup => ServiceLocator.Current.GetInstance<SignupViewModel>();
        public PasswordResetViewModel PasswordReset => ServiceLocator.Current.GetInstance<PasswordResetViewModel>();
        public TakeYourProfilePicViewModel ProfilePic => ServiceLocator.Current.GetInstance<TakeYourProfilePicViewModel>();
        public AccountSettingsViewModel AccountSettings => ServiceLocator.Current.GetInstance<AccountSettingsViewModel>();
        public MobileNumberViewModel ChangeMobilenumber => ServiceLocator.Current.GetInstance<MobileNumberViewModel>();
    }
}
