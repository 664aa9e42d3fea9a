/*
 * Tracks which save option the user has picked for a feed. Two commands set the choice to Post or
 * SavePrivate. The choice starts at Default, and when the view is left it goes back to Default
 * after the account profiles are refreshed.
 */
using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.DAL;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;

namespace Ditty.ViewModel
{
    public class SaveFeedViewModel : GenericViewModel
    {
        private RelayCommand postsButtonCommand;
        private RelayCommand savePrivateButtonCommand;

        private SaveType selectedSaveType;
		public SaveType SelectedSaveType
		{
			get
			{
				return selectedSaveType;
			}

			set
			{
				// MvvmLight's Set raises a property change only when the value actually differs.
				Set(ref selectedSaveType, value);
			}
		}

		public RelayCommand PostsButtonCommand
        {
            get 
			{
                // The command is created on first access and then reused, so every binding gets
                // the same instance.
                return postsButtonCommand ?? (postsButtonCommand = new RelayCommand(() => 
				{
					SelectedSaveType = SaveType.Post;
						
                }));
            }
        }

        public RelayCommand SavePrivateButtonCommand
        {
            get 
			{
                return savePrivateButtonCommand ?? (savePrivateButtonCommand = new RelayCommand(() => 
				{
					SelectedSaveType = SaveType.SavePrivate;
                }));
            }
        }

		public SaveFeedViewModel()
		{
			SelectedSaveType = SaveType.Default;
		}

		public void Initialize()
        {

        }

		public override void CreateWrapper()
		{
			base.CreateWrapper();

			Initialize();
		}

		public override void LeaveWrapper()
		{
			base.LeaveWrapper();

			// Profiles are refreshed each time the view is left, before the choice is cleared.
			AccountManager.Instance.UpdateProfiles();
			SelectedSaveType = SaveType.Default;
		}

		public override void EnterWrapper()
		{
			base.EnterWrapper();
		}
    }
}
