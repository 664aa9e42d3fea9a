/*
 * Keeps a bindable switch for hiding inappropriate content in step with the signed-in account's
 * private profile. CreateWrapper loads the value from the profile, and LeaveWrapper writes it back
 * and saves it with SetPrivateProfile. Changes made while the page is open stay only in this view
 * model until then.
 */
using System.Text;
using Ditty.DAL;
using Ditty.ViewModel;

namespace Ditty.Common
{
    public class ContentFilterViewModel : GenericViewModel
    {
        private bool _hideInappropriateContent;
        public bool HideInappropriateContent
        {
            get
            {
                return _hideInappropriateContent;
            }

            set
            {
                Set(ref _hideInappropriateContent, value);
            }
        }

        public ContentFilterViewModel()
        {
            Title = Locator.StringService.GetString("page_title_content_filter");
        }

        public void Initialize()
        {
            HideInappropriateContent = AccountManager.Instance.PrivateProfile.FilterContent;
        }

        public override void CreateWrapper()
        {
            base.CreateWrapper();

            Initialize();
        }

        public override void LeaveWrapper()
        {
            base.LeaveWrapper();

            // The profile field must be assigned before SetPrivateProfile runs, so the save
            // includes the new choice.
            AccountManager.Instance.PrivateProfile.FilterContent = HideInappropriateContent;
            AccountManager.Instance.SetPrivateProfile();
        }

        public override void EnterWrapper()
        {
            base.EnterWrapper();
        }
    }
}
