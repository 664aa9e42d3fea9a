using Android.Views.Animations;

namespace Ditty_Droid
{
    /// <summary>
    /// Provides the transition animations between the different activities
    /// </summary>
    public static class ActivityTransitionAnimations
    {
        /// <summary>
        /// The animation slide in default
        /// </summary>
        public static int AnimationSlideInDefault = Resource.Animation.slide_in_default;
        /// <summary>
        /// The animation slide out default
        /// </summary>
        public static int AnimationSlideOutDefault = Resource.Animation.slide_out_default;

        //Used when opening another activity
        /// <summary>
        /// The animation slide in from left
        /// </summary>
        public static int AnimationSlideInFromLeft = Resource.Animation.slide_in_from_left;

        /// <summary>
        /// The animation slide out to left
        /// </summary>
        public static int AnimationSlideOutToLeft = Resource.Animation.slide_out_to_left;

        // Used when opening a notification
        /// <summary>
        /// The animation slide in from right
        /// </summary>
        public static int AnimationSlideInFromRight = Resource.Animation.slide_in_from_right;

        /// <summary>
        /// The animation slide out to right
        /// </summary>
        public static int AnimationSlideOutToRight = Resource.Animation.slide_out_to_right;

        //Used when opening the camera
        /// <summary>
        /// The animation slide in from top
        /// </summary>
        public static int AnimationSlideInFromTop = Resource.Animation.slide_in_from_top;

        /// <summary>
        /// The animation slide out to top
        /// </summary>
        public static int AnimationSlideOutToTop = Resource.Animation.slide_out_to_top;

        //Used when pulling down a notification
        /// <summary>
        /// The animation slide in from bottom
        /// </summary>
        public static int AnimationSlideInFromBottom = Resource.Animation.slide_in_from_bottom;

        /// <summary>
        /// The animation slide out to bottom
        /// </summary>
        public static int AnimationSlideOutToBottom = Resource.Animation.slide_out_to_bottom;

        /// <summary>
        /// The animation transition none appear
        /// </summary>
        public static int AnimationTransitionNoneAppear = Resource.Animation.transition_none_appear;

        /// <summary>
        /// The animation transition none disappear
        /// </summary>
        public static int AnimationTransitionNoneDisappear = Resource.Animation.transition_none_disappear;

        /// <summary>
        /// The animation transition scale out
        /// </summary>
        public static int AnimationTransitionScaleOut = Resource.Animation.transition_scale_out;

        /// <summary>
        /// The animation transition scale in
        /// </summary>
        public static int AnimationTransitionScaleIn = Resource.Animation.transition_scale_in;

    }
}
