using System;
using Ditty.Common.Enums;
using Ditty.ViewModel;
using GalaSoft.MvvmLight.Command;

namespace Ditty.Common
{
    /// <summary>
    /// The profile picture step after signing up: the picture itself is uploaded by EditProfileViewModel.
    /// </summary>
    public class TakeYourProfilePicViewModel : GenericViewModel
    {
        private RelayCommand _letsGoButtonCommand;

        private bool _isNavigateBack;

        /// <summary>
        /// Whether the user leaves by "Let's go" (the screens under it close themselves), rather than by Back.
        /// </summary>
        public bool IsNavigateBack
        {
            get
            {
                return _isNavigateBack;
            }
            set
            {
                Set(ref _isNavigateBack, value);
            }
        }

        public TakeYourProfilePicViewModel()
        {
            Title = Locator.StringService.GetString("page_title_profile_photo");
        }

        public override void CreateWrapper()
        {
            base.CreateWrapper();

            IsNavigateBack = false;
        }

        #region Command Handlers

        public RelayCommand LetsGoButtonCommand
        {
            get
            {
                return _letsGoButtonCommand ?? (_letsGoButtonCommand = new RelayCommand(() =>
                {
                    IsNavigateBack = true;
                    Locator.NavigationService.GoBack(PageAnimationDirection.None, PageAnimationDirection.MoveRight);
                }));
            }
        }

        #endregion
    }
}
