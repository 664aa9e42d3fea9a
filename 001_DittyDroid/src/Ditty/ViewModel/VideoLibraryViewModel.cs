using System;
using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.Model;
using GalaSoft.MvvmLight;

namespace Ditty.ViewModel
{
    /// <summary>
    /// The videos tab: the videos and images of the device's library (filled by the asset service
    /// once the photo permission is granted) and the cell the user is on.
    /// </summary>
    public class VideoLibraryViewModel : ViewModelBase
    {
        public GenericObservableCollection<VideoCellViewModel> VideoModels { get; } = new GenericObservableCollection<VideoCellViewModel>();

        private bool loadingSpinnerVisible;
        public bool LoadingSpinnerVisible
        {
            get { return loadingSpinnerVisible; }
            set { Set(ref loadingSpinnerVisible, value); }
        }

        private bool permissionButtonVisible = true;
        public bool PermissionButtonVisible
        {
            get { return permissionButtonVisible; }
            set { Set(ref permissionButtonVisible, value); }
        }

        private VideoCellViewModel currentActiveCellModel;
        public VideoCellViewModel CurrentActiveCellModel
        {
            get { return currentActiveCellModel; }
            set { Set(ref currentActiveCellModel, value); }
        }

        /// <summary>
        /// Lists the library once the photo permission is granted (asks for it first); calls denied if it is not.
        /// </summary>
        public void ProcessVideoListWithRequest(Action denied)
        {
            if (Locator.PermissionsService.HasPhotoPermission() == UserPermission.Authorized)
            {
                LoadVideoList();
            }
            else
            {
                Locator.PermissionsService.RequestPhotoPermission(LoadVideoList, denied);
            }
        }

        private void LoadVideoList()
        {
            PermissionButtonVisible = false;
            LoadingSpinnerVisible = true;
            CurrentActiveCellModel = null;
            VideoModels.Clear();
            Locator.AssetsService.LoadMediaList();
        }

        /// <summary>
        /// Applies the state of the current cell: Add previews its video on the Ditty, Check places it on the timeline.
        /// </summary>
        public void ApplyCurrentVideoCell()
        {
            var cell = CurrentActiveCellModel;
            if (cell == null)
                return;

            foreach (var other in VideoModels)
            {
                if (other != cell && other.VideoState != VideoCellState.Default)
                    other.VideoState = VideoCellState.Default;
            }

            switch (cell.VideoState)
            {
                case VideoCellState.Add:
                    Locator.EnhanceViewModel.PreviewLibraryVideo(cell.VideoItem);
                    break;
                case VideoCellState.Check:
                    Locator.EnhanceViewModel.PlaceLibraryVideo(cell.VideoItem);
                    break;
            }
        }
    }
}
