/*
 * Builds the video page URL from Config.Instance.VideoUrl and holds the camera mode, which starts
 * as Back.
 */
using System;

using Android.App;
using Android.Webkit;

using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.Common.ServiceInterfaces;

using Environment = Android.OS.Environment;

namespace Ditty
{
    public class VideoMixer
    {
        #region Constants & Statics

        public const int AudioSyncRate = 1000;

        /// <summary>
        /// Card is always true, so the query always has card=true, followed by wait=true when guid
        /// is null or empty, or else guid=value (for "abc": ?card=true&amp;guid=abc).
        /// </summary>
        public static string AssembleVideoURL(string guid)
        {
            var card = true;

            if (String.IsNullOrEmpty(guid))
                return $"{Config.Instance.VideoUrl}?card={card.ToString().ToLower()}&wait=true";
            else
                return $"{Config.Instance.VideoUrl}?card={card.ToString().ToLower()}&guid={guid}";
        }

        #endregion

        #region Member Variables and Properties

        public CameraMode cameraMode = CameraMode.Back;

        #endregion
    }
}
