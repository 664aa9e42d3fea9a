/*
 * Holds an audio byte buffer together with its playback options: looping, an arm flag, a start
 * position and an optional syncable video view. Each instance gets a fresh GUID string Id, and
 * that Id is the only thing compared when instances are ordered. Both public constructors pass
 * through to the private one.
 */
using System;

using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.Common.ServiceInterfaces;

namespace Ditty
{
    public class LocalAudioRequest:IComparable
    {
        #region Public Properties

        public byte[] mAudioBuffer;
        public readonly bool mLoop;
        public readonly ISyncableVideoView syncableVideoView;
        public string Id;
        public string Src;
        public double StartPosition;
        public bool Arm;

        #endregion


        #region Constructors

        /// <summary>
        /// Used when no video view is synced, so it passes null for the view.
        /// </summary>
        public LocalAudioRequest(byte[] audioBuffer, bool loop, bool arm, double startPosition = 0.0) : this(audioBuffer, loop, null, arm, startPosition)
        {
        }

        /// <summary>
        /// Used with a synced view, and always passes arm as false.
        /// </summary>
        public LocalAudioRequest(byte[] audioBuffer, bool loop, ISyncableVideoView syncableWebView, double startPosition = 0.0) : this(audioBuffer, loop, syncableWebView, false, startPosition)
        {
        }

        /// <summary>
        /// A null buffer sends the app to CompositionView and returns early, leaving the buffer, Id
        /// and options at their defaults, so Id can be null.
        /// </summary>
        LocalAudioRequest(byte[] audioBuffer, bool loop, ISyncableVideoView syncableWebView, bool arm, double startPosition)
        {
            if (audioBuffer == null)
            {

                Locator.NavigationService.NavigateTo("CompositionView"); //Go back to the composition page.
                return;
            }
            mAudioBuffer = audioBuffer;
            mLoop = loop;
            syncableVideoView = syncableWebView;
            Id = Guid.NewGuid().ToString();
            StartPosition = startPosition;
            Arm = arm;

        }

        #endregion

        #region IComparable implementation

        public int CompareTo(Object obj)
        {
            // Any instance sorts after null.
            if (obj == null) return 1;

            var otherRequest = obj as LocalAudioRequest;
            if (otherRequest != null)
            {
                // Ordering follows the random GUID text, so it is fixed for each object but
                // unrelated to creation order or audio content.
                return String.Compare(Id, otherRequest.Id);
            }
            throw new ArgumentException("Object is not a LocalAudioRequest");
        }

        #endregion
    }
}
