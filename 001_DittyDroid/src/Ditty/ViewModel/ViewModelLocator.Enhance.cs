/*
 * Registers the enhance screen's view models, including the video library and timeline bar, with
 * SimpleIoc and exposes one Locator property per type. RegisterEnhance runs from the
 * ViewModelLocator constructor. The properties resolve through ServiceLocator.Current, which that
 * constructor points at SimpleIoc.Default.
 */
using CommonServiceLocator;
using Ditty.Common;
using GalaSoft.MvvmLight.Ioc;

namespace Ditty.ViewModel
{
    public partial class ViewModelLocator
    {
        partial void RegisterEnhance()
        {
            SimpleIoc.Default.Register<EnhanceViewModel>();
            SimpleIoc.Default.Register<OpenGLViewModel>();
            SimpleIoc.Default.Register<RangeSliderViewModel>();
            SimpleIoc.Default.Register<VideoLibraryViewModel>();
            SimpleIoc.Default.Register<VisualTimeLineBarViewModel>();
        }

        /// <summary>
        /// Every screen reading this property gets the same shared instance.
        /// </summary>
        public EnhanceViewModel Enhance => ServiceLocator.Current.GetInstance<EnhanceViewModel>();
        public OpenGLViewModel OpenGL => ServiceLocator.Current.GetInstance<OpenGLViewModel>();
        public RangeSliderViewModel RangeSlider => ServiceLocator.Current.GetInstance<RangeSliderViewModel>();
        public VideoLibraryViewModel VideoLibrary => ServiceLocator.Current.GetInstance<VideoLibraryViewModel>();
        public VisualTimeLineBarViewModel VisualTimeLineBar => ServiceLocator.Current.GetInstance<VisualTimeLineBarViewModel>();
    }
}
