/*
 * Records OpenGL ES frames into an MP4 by rendering into an EGL window surface backed by a
 * MediaCodec H.264 encoder input surface, then muxing the encoded output and an optional audio
 * file with MediaMuxer. Open must run while a GL context is current, because the encoder's EGL
 * context and surface are created on the current display and share with the current context. Each
 * frame is drawn between BindSurface and UnbindSurface; every swap stamps a timestamp derived from
 * the frame count and drains at most one encoded buffer. The muxer starts only when the encoder
 * emits its codec-config buffer, and the audio track is added at that moment. Close drains the
 * remaining frames, copies all audio samples, restores the caller's EGL context and releases
 * everything.
 */
using System;
using System.IO;
using Android.Views;
using Android.Media;
using Android.Opengl;
using OpenTK.Graphics.ES20;
using Ditty.Common.Locator;
using Java.Nio;
using System.Threading;

namespace Ditty_Droid
{
    /// <summary>
    /// Holds the encoder, muxer, EGL objects and frame counters for one recording; the fields are
    /// shared across Open, the per-frame calls and Close, so one instance serves one file at a
    /// time.
    /// </summary>
    public class VideoWriter
    {
        // Encoder preferences
        MediaCodec encoder = null;
        /// <summary>
        /// Stays null if the MediaMuxer constructor throws, and every later muxer use checks for
        /// null, so recording then still runs through the encoder but writes nothing.
        /// </summary>
        MediaMuxer muxer = null;
        /// <summary>
        /// Set by SetupAudio when an audio file is given; AddAudio reads track 0 from it after the
        /// video is drained.
        /// </summary>
        MediaExtractor audioExtract = null;
        /// <summary>
        /// Input surface created by the encoder; SetupGL wraps it in the EGL window surface, so
        /// each EGL swap hands a frame to the encoder.
        /// </summary>
        Surface surface = null;
        EGLDisplay mEGLDisplay = EGL14.EglNoDisplay;
        EGLContext mEGLContext = EGL14.EglNoContext;
        EGLSurface mEGLSurface = EGL14.EglNoSurface;
        /// <summary>
        /// Filled only below API 21, where ProcessOutputFrame looks up encoded data by index in
        /// this array instead of calling GetOutputBuffer.
        /// </summary>
        ByteBuffer[] outputBuffers = null;
        string videoFilePath = null;
        string audioFilePath = null;

        // Old context
        EGLDisplay origDisplay = null;
        EGLContext origContext = null;
        EGLSurface origDrawSurface = null;
        EGLSurface origReadSurface = null;
        /// <summary>
        /// Viewport as x, y, width, height; UnbindSurface restores only the width and height
        /// entries, with the origin at 0, 0.
        /// </summary>
        int[] origViewportParams = new int[4];

        // Video format properties
        int frameWidth = 640;
        int frameHeight = 640;
        /// <summary>
        /// Frames per second, used both in the encoder format and to space presentation timestamps.
        /// </summary>
        int frameRate = 30;
        string encodeMimeType = MediaFormat.MimetypeVideoAvc; // H.264 Advanced Video Coding

        // Mutex/state variables
        int pendingFrames = 0;
        /// <summary>
        /// Track indices stay -1 until the muxer adds each track; audio keeps -1 if no muxer
        /// exists.
        /// </summary>
        int videoTrackIndex = -1;
        int audioTrackIndex = -1;
        /// <summary>
        /// Total frames swapped so far; it is the sole input to each frame's presentation time.
        /// </summary>
        long numFrames = 0;

        /// <summary>
        /// Config attribute passed to EglChooseConfig so the chosen config can render into the
        /// encoder's input surface.
        /// </summary>
        const int EGL_RECORDABLE_ANDROID = 0x3142;

        public VideoWriter()
        {
        }

        /// <summary>
        /// Order matters here: the encoder must exist before SetupGL because the EGL window surface
        /// wraps the encoder's input surface. The original context is read after SetupGL, which
        /// creates objects but does not make them current, so the caller's context is still
        /// captured. Returns the full output path resolved in SetupMuxer.
        /// </summary>
        public String Open(String filename, String audioFile)
        {
            // Store the audio file
            audioFilePath = audioFile;

            // Set-up a MediaCodec encoder
            SetupEncoder();

            // Setup the muxer
            SetupMuxer(filename);

            // Setup EGL
            SetupGL();

            // Store old GL Info
            origDisplay = EGL14.EglGetCurrentDisplay();
            // These four values must be captured before any BindSurface call, since MakeCurrent
            // replaces them.
            origContext = EGL14.EglGetCurrentContext();
            origDrawSurface = EGL14.EglGetCurrentSurface(EGL14.EglDraw);
            origReadSurface = EGL14.EglGetCurrentSurface(EGL14.EglRead);
            OpenTK.Graphics.ES20.GL.GetInteger(OpenTK.Graphics.ES20.GetPName.Viewport, origViewportParams);

            return videoFilePath;
        }

        /// <summary>
        /// With cancel true the pending frames are not drained and no audio is written, but the
        /// encoder, EGL objects and muxer are still released. The encoder is released before
        /// CloseGL releases the input surface it produced.
        /// </summary>
        public void Close(bool cancel = false)
        {
            // Release the encoder
            if (!cancel)
            {
                // Drains the encoder and writes audio while the muxer is still running, which is
                // why it precedes muxer.Stop below.
                FinishVideo();
            }

            if (audioExtract != null)
            {
                // Only drops the reference; the extractor is not released here.
                audioExtract = null;
            }

            if (encoder != null)
            {
                encoder.Stop();
                encoder.Release();
                encoder = null;
            }

            // Close GL
            CloseGL();

            if (muxer != null)
            {
                // Stop throws when the muxer never started, for example if no codec-config buffer
                // arrived; the exception is swallowed so Release still runs.
                try
                {
                    muxer.Stop();

                }
                catch (Exception)
                {
                    // Suppress Muxer not started
                }
                muxer.Release();
                muxer = null;
            }
        }

        /// <summary>
        /// Switches back to the caller's context first so the encoder context is no longer current
        /// when it is destroyed. The handles are then reset to the EGL "no" values so the display
        /// check skips the EGL calls on a later pass.
        /// </summary>
        public void CloseGL()
        {
            // Release EGL
            if (mEGLDisplay != EGL14.EglNoDisplay)
            {
                // This runs only when a display was obtained, because destroying needs the same
                // display the objects were created on.
                EGL14.EglMakeCurrent(origDisplay, origDrawSurface, origReadSurface, origContext);
                EGL14.EglDestroySurface(mEGLDisplay, mEGLSurface);
                EGL14.EglDestroyContext(mEGLDisplay, mEGLContext);
            }
            surface.Release();
            mEGLDisplay = EGL14.EglNoDisplay;
            mEGLContext = EGL14.EglNoContext;
            mEGLSurface = EGL14.EglNoSurface;
            surface = null;
        }

        /// <summary>
        /// Makes the encoder surface current and sets the frame viewport; with firstpass true the
        /// frame is cleared to opaque blue and the depth buffer cleared. Passing false lets a
        /// caller add more drawing to a frame already begun before calling UnbindSurface.
        /// </summary>
        public void BindSurface(bool firstpass = true)
        {
            MakeCurrent();
    
            // Set the viewport
            OpenTK.Graphics.ES20.GL.Viewport(0, 0, frameWidth, frameWidth);

            // Clear the frame
            if (firstpass)
            {
                OpenTK.Graphics.ES20.GL.ClearColor(0, 0, 1, 1);
                OpenTK.Graphics.ES20.GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
            }
        }

        /// <summary>
        /// The timestamp is in nanoseconds: frame 45 at 30 fps gives 1000000000 * 45 / 30 =
        /// 1,500,000,000 ns, or 1.5 s. numFrames is a long, so the product is computed in 64 bits.
        /// The timestamp must be set before the swap so it applies to the frame being submitted.
        /// </summary>
        public void SwapSurface()
        {
            // Send to Mux
            SetPresentationTime(1000000000 * numFrames / frameRate );
            // The swap result is not checked; failures only show up as logged EGL errors.
            SwapBuffers();
            // Both counters rise before draining, so ProcessOutputFrame sees at least one pending
            // frame.
            pendingFrames++;
            numFrames++;

            // Process encodings
            ProcessOutputFrame();
        }

        /// <summary>
        /// With finalpass false the frame is left unsubmitted and only the caller's context and
        /// viewport are restored.
        /// </summary>
        public void UnbindSurface(bool finalpass = true)
        {
            // Send to Mux
            if (finalpass)
            {
                SwapSurface();
            }

            // GL Return to initial context
            EGL14.EglMakeCurrent(origDisplay, origDrawSurface, origReadSurface, origContext);
            CheckEglError("eglMakeCurrent");
            // Restores the saved width and height from the viewport captured in Open.
            OpenTK.Graphics.ES20.GL.Viewport(0, 0, origViewportParams[2], origViewportParams[3]);
        }

        #region MediaCodec

        /// <summary>
        /// Creates, configures and starts the H.264 encoder in surface-input mode. Configure must
        /// precede CreateInputSurface, and CreateInputSurface must precede Start, as MediaCodec
        /// requires that order.
        /// </summary>
        void SetupEncoder()
        {
            // Create the encoder
            encoder = MediaCodec.CreateEncoderByType(encodeMimeType);

            // Compile configuration info
            MediaCodecInfo codecInfo = null;
            // Codec info is read so the bitrate-mode capability check below can query this exact
            // encoder.
            codecInfo = encoder.CodecInfo;

            // Create media formats
            MediaFormat format = MediaFormat.CreateVideoFormat(encodeMimeType, frameWidth, frameHeight);
            // 2,000,000 bits per second target bitrate.
            format.SetInteger(MediaFormat.KeyBitRate, 2000000);
            format.SetInteger(MediaFormat.KeyFrameRate, frameRate);
            format.SetInteger(MediaFormat.KeyCaptureRate, frameRate);
            format.SetInteger(MediaFormat.KeyColorFormat, 0x7f000789);  // COLOR_FormatSurface
            // Key-frame interval in seconds, so a sync frame about every 5 seconds (every 150
            // frames at 30 fps).
            format.SetInteger(MediaFormat.KeyIFrameInterval, 5);
            // Capability queries exist from API 21; on older devices the encoder's default bitrate
            // mode is kept.
            if ((int)Android.OS.Build.VERSION.SdkInt >= 21)
            {
                MediaCodecInfo.EncoderCapabilities caps = codecInfo.GetCapabilitiesForType(encodeMimeType).EncoderCapabilities;
                if (caps.IsBitrateModeSupported(BitrateMode.Vbr))
                {
                    format.SetInteger(MediaFormat.KeyBitrateMode, (int)BitrateMode.Vbr);
                }
            }

            // Configure and get a Surface from this
            encoder.Configure(format, null, null, MediaCodecConfigFlags.Encode);

            // Create an input surface
            surface = encoder.CreateInputSurface();

            // Start the encoder
            encoder.Start();   

            // Get Buffers (Prior to 21)
            if ((int)Android.OS.Build.VERSION.SdkInt < 21)
            {
                // A failure here only logs, leaving outputBuffers null for the pre-21 lookup in
                // ProcessOutputFrame.
                try
                {
                    outputBuffers = encoder.GetOutputBuffers();
                }
                catch (Exception e)
                {
                    Console.WriteLine("Encoder buffers error: " + e.Message);
                }
            }
        }

        /// <summary>
        /// Resolves the output path through VideoService and stores it for Open to return. A
        /// constructor failure is logged and leaves muxer null.
        /// </summary>
        void SetupMuxer(string filename)
        {
            videoFilePath = VideoService.GetVideoFilePath(filename);
            Console.WriteLine("Using video file path " + videoFilePath + " and audio path " + audioFilePath);
            try
            {
                muxer = new MediaMuxer(videoFilePath, MuxerOutputType.Mpeg4);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + Environment.NewLine + e.StackTrace);
            }
        }

        /// <summary>
        /// Builds a second EGL context and a window surface over the encoder input surface on the
        /// display that is current at call time. The context shares objects with the currently
        /// current context, so textures and buffers made by the caller are usable while recording.
        /// EGL errors are only logged, so a failed config choice still flows on into context and
        /// surface creation.
        /// </summary>
        void SetupGL()
        {
            // Get Current EGL Context & Surface
            mEGLDisplay = EGL14.EglGetCurrentDisplay();

            // Create a configuration (we want RGB888 and ES2 with Recordable)
            int[] attribList = {
                EGL14.EglRedSize, 8,
                EGL14.EglGreenSize, 8,
                EGL14.EglBlueSize, 8,
                EGL14.EglAlphaSize, 8,
                EGL14.EglRenderableType, EGL14.EglOpenglEs2Bit,
                EGL_RECORDABLE_ANDROID, 1,
                EGL14.EglNone
            };
            // Only one config is requested; the first match is used for both the context and the
            // surface so they are compatible.
            EGLConfig[] configs = new EGLConfig[1];
            int[] numConfigs = new int[1];
            EGL14.EglChooseConfig(mEGLDisplay, attribList, 0, configs, 0, configs.Length, numConfigs, 0);
            CheckEglError("eglCreateContext RGB888+recordable ES2");

            // Create the EGL Context
            int[] attrib_list = {
                EGL14.EglContextClientVersion, 2,
                EGL14.EglNone
            };
            mEGLContext = EGL14.EglCreateContext(
                mEGLDisplay,            // Display
                configs[0],             // EGLConfig
                EGL14.EglGetCurrentContext(),
                attrib_list,            // Array of encoder attributes
                0
            );
            CheckEglError("eglCreateContext");

            // Create the surface
            int[] surface_attribs = {
                EGL14.EglNone
            };

            mEGLSurface = EGL14.EglCreateWindowSurface(
                mEGLDisplay, 
                configs[0],             // EGLConfig
                surface,                // surface from MediaCodec encoder
                surface_attribs,        // Surface attribute array,
                0
            );
            CheckEglError("eglCreateWindowSurface");
        }

        /// <summary>
        /// Reads client version, client type, render buffer and config id of a context into local
        /// arrays; nothing is logged or returned.
        /// </summary>
        void QueryContext(EGLContext eglContext)
        {
            int[] maxSwap = new int[2];
            int[] apiVersion = new int[2];
            int[] eglClientAPIS = new int[2];
            int[] eglConfigId = new int[2];
            EGL14.EglQueryContext(mEGLDisplay, eglContext, EGL14.EglContextClientVersion, maxSwap, 0);
            EGL14.EglQueryContext(mEGLDisplay, eglContext, EGL14.EglContextClientType, apiVersion, 0);
            EGL14.EglQueryContext(mEGLDisplay, eglContext, EGL14.EglRenderBuffer, eglClientAPIS, 0);
            EGL14.EglQueryContext(mEGLDisplay, eglContext, EGL14.EglConfigId, eglConfigId, 0);
        }

        /// <summary>
        /// Lists up to 32 configs matching the attribute list and logs some attributes of each. The
        /// array names do not match what is stored: configConformType holds the renderable type,
        /// configWidth the max pbuffer width and configMirror the max pbuffer pixel count, and
        /// those are what the log line prints.
        /// </summary>
        void QueryConfig(int[] attribList)
        {
            // Get All Configs
            EGLConfig[] configs = new EGLConfig[32];
            int[] numConfigs = new int[1];
            EGL14.EglChooseConfig(mEGLDisplay, attribList, 0, configs, 0, configs.Length, numConfigs, 0);
            CheckEglError("eglCreateContext RGB888+recordable ES2");

            int[] maxSwap = new int[2];
            int[] apiVersion = new int[2];
            int[] eglClientAPIS = new int[2];
            int[] eglConfigId = new int[2];
            EGL14.EglQueryContext(mEGLDisplay, EGL14.EglGetCurrentContext(), EGL14.EglContextClientVersion, maxSwap, 0);
            EGL14.EglQueryContext(mEGLDisplay, EGL14.EglGetCurrentContext(), EGL14.EglContextClientType, apiVersion, 0);
            EGL14.EglQueryContext(mEGLDisplay, EGL14.EglGetCurrentContext(), EGL14.EglRenderBuffer, eglClientAPIS, 0);
            EGL14.EglQueryContext(mEGLDisplay, EGL14.EglGetCurrentContext(), EGL14.EglConfigId, eglConfigId, 0);

            int[] configid = new int[2];
            int[] configRendType = new int[2];
            int[] configSurfType = new int[2];
            int[] configID = new int[2];
            int[] configConformType = new int[2];
            int[] configCaveat = new int[2];
            int[] configWidth = new int[2];
            int[] configHeight = new int[2];
            int[] configMirror = new int[2];

            // Only the count EglChooseConfig reported is walked, so unused slots of the 32-entry
            // array are never touched.
            for (int i = 0; i < numConfigs[0]; i++)
            {
                EGL14.EglGetConfigAttrib(mEGLDisplay, configs[i], EGL14.EglBlueSize, configRendType, 0);
                EGL14.EglGetConfigAttrib(mEGLDisplay, configs[i], EGL14.EglAlphaSize, configSurfType, 0);
                EGL14.EglGetConfigAttrib(mEGLDisplay, configs[i], EGL14.EglRenderableType, configConformType, 0);
                EGL14.EglGetConfigAttrib(mEGLDisplay, configs[i], EGL_RECORDABLE_ANDROID, configid, 0);
                EGL14.EglGetConfigAttrib(mEGLDisplay, configs[i], EGL14.EglConfigId, configID, 0);
                EGL14.EglGetConfigAttrib(mEGLDisplay, configs[i], EGL14.EglConfigCaveat, configCaveat, 0);
                EGL14.EglGetConfigAttrib(mEGLDisplay, configs[i], EGL14.EglMaxPbufferWidth, configWidth, 0);
                EGL14.EglGetConfigAttrib(mEGLDisplay, configs[i], EGL14.EglMaxPbufferHeight, configHeight, 0);
                EGL14.EglGetConfigAttrib(mEGLDisplay, configs[i], EGL14.EglMaxPbufferPixels, configMirror, 0);
                Console.WriteLine("Got renderable " + configConformType[0] + " Config ID " + configID[0] + " and caveat " + configCaveat[0] + " and width " + configWidth[0] + " " + configMirror[0]);
            }
        }

        /// <summary>
        /// Reads the surface's EGL attributes into local arrays; only the config id and texture
        /// format are logged.
        /// </summary>
        void QuerySurface(EGLSurface surface)
        {
            int[] configID = new int[2];
            int[] width = new int[2];
            int[] height = new int[2];
            int[] horizontalResolution = new int[2];
            int[] verticalResolution = new int[2];
            int[] largestPbuffer = new int[2];
            int[] texturemiplevel = new int[2];
            int[] mipmapTexture = new int[2];
            int[] aspectRatio = new int[2];
            int[] renderBuffer = new int[2];
            int[] swapbehaivor = new int[2];
            int[] textureformat = new int[2];
            int[] texturetarget = new int[2];

            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglConfigId, configID, 0);
            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglHeight, height, 0);
            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglHorizontalResolution, horizontalResolution, 0);
            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglLargestPbuffer, largestPbuffer, 0);
            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglMipmapLevel, texturemiplevel, 0);
            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglMipmapTexture, mipmapTexture, 0);
            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglPixelAspectRatio, aspectRatio, 0);
            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglRenderBuffer, renderBuffer, 0);
            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglSwapBehavior, swapbehaivor, 0);
            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglTextureFormat, textureformat, 0);
            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglTextureTarget, texturetarget, 0);
            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglVerticalResolution, verticalResolution, 0);
            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglWidth, width, 0);
            Console.WriteLine("Surface " + configID[0] + " has texture format " + textureformat[0]);
        }
        #endregion

        #region MediaMitter
        /// <summary>
        /// Runs once the encoder's codec-config output is seen, since the encoder's OutputFormat
        /// then carries the stream headers. MediaMuxer needs every track added before Start, so the
        /// audio track is added here, before starting. Exceptions are logged and leave the muxer
        /// unstarted.
        /// </summary>
        void SetupAndStartMux(MediaFormat outputFormat)
        {
            try
            {
                if (muxer != null)
                {
                    // Add the Video Encoder Output
                    videoTrackIndex = muxer.AddTrack(outputFormat);

                    // Add the audio track
                    if (!string.IsNullOrEmpty(audioFilePath))
                    {
                        SetupAudio(audioFilePath);
                    }

                    // Start the muxer
                    muxer.Start();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + Environment.NewLine + e.StackTrace);
            }
        }

        /// <summary>
        /// Drains at most one encoder output buffer per call with a zero timeout and writes it to
        /// the video track. It returns true only when a buffer was dequeued; negative statuses such
        /// as "try again later" return false. The codec-config buffer starts the muxer but does not
        /// reduce pendingFrames, since it carries no frame.
        /// </summary>
        bool ProcessOutputFrame()
        {
            // Stop if we don't have buffer data
            if (pendingFrames <= 0) return false;

            // Create a Buffer Info
            MediaCodec.BufferInfo mBufferInfo = new MediaCodec.BufferInfo();

            int encoderStatus = -1;
            try
            {
                encoderStatus = encoder.DequeueOutputBuffer(mBufferInfo, 0);
            }
            catch (Exception e)
            {
                Console.WriteLine("DequeueOutputBuffer threw exception: " + e.Message);
                // A failed dequeue still counts down, so the drain loop in FinishVideo cannot wait
                // forever on an encoder that keeps throwing.
                pendingFrames--;
            }
            if (encoderStatus >= 0)
            {
                // Configure the Buffer
                ByteBuffer encodedData = null;
                if ((int)Android.OS.Build.VERSION.SdkInt < 21)
                {
                    encodedData = outputBuffers[encoderStatus];
                }
                else
                {
                    encodedData = encoder.GetOutputBuffer(encoderStatus);
                }
                // Position and limit restrict the buffer to the valid encoded bytes given by the
                // buffer info.
                encodedData.Position(mBufferInfo.Offset);
                encodedData.Limit(mBufferInfo.Offset + mBufferInfo.Size);

                // Update the mux
                if (((int)mBufferInfo.Flags & (int)MediaCodecBufferFlags.CodecConfig) != 0)
                {
                    SetupAndStartMux(encoder.OutputFormat);
                }
                else
                {
                    pendingFrames--;
                }

                // Process mux stream
                try
                {
                    if (muxer != null)
                    {
                        // Write failures, such as writing before the muxer started, are logged and
                        // the buffer is still released below.
                        muxer.WriteSampleData(videoTrackIndex, encodedData, mBufferInfo);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("WriteSampleData threw exception: " + e.Message);
                }

                // Release the buffer
                try
                {
                    // The buffer must go back to the encoder or it runs out of output buffers;
                    // false means it is not rendered anywhere.
                    encoder.ReleaseOutputBuffer(encoderStatus, false);
                }
                catch (Exception e)
                {
                    Console.WriteLine("ReleaseOutputBuffer threw exception: " + e.Message);
                }

                return true;
            }
            return false;
        }

        #endregion

        #region MediaExtractor

        /// <summary>
        /// Opens the audio file with MediaExtractor, first from a file descriptor, then from the
        /// path if that failed or found no tracks. Track 0 is selected and added to the muxer, so
        /// the first track of the file is the one recorded. Any failure is reported, logged and
        /// leaves audioExtract null, which makes AddAudio do nothing.
        /// </summary>
        void SetupAudio(String audioFile)
        {
            try
            {
                // Settings
                Java.IO.File file = new Java.IO.File(audioFile);
                Java.IO.FileInputStream fs = new Java.IO.FileInputStream(audioFile);
                Console.WriteLine("Using source audio file " + audioFile + " " + file.Length());
                audioExtract = new MediaExtractor();
                Boolean extractOk = false;
                try
                {
                    // Uses the whole file length from offset 0 as the data range.
                    audioExtract.SetDataSource(fs.FD, 0, file.Length());
                    extractOk = true;
                }
                catch
                {
                    Console.WriteLine("Audio Set Data Source failed...  Trying another approach");
                }
                Console.WriteLine("Audio found tracks " + audioExtract.TrackCount);
                fs.Close();

                // A source that opened but shows no tracks is replaced with a fresh extractor so
                // the path-based retry starts clean.
                if (audioExtract.TrackCount < 1)
                {
                    audioExtract = new MediaExtractor();
                    extractOk = false;
                }

                if (!extractOk)
                {
                    try
                    {
                        audioExtract.SetDataSource(audioFile);
                        Console.WriteLine("Second Audio Set Data Source worked");
                    }
                    catch (Exception e)
                    {
                        // Check to verify BoxParser crash
                        CrashLogService.Report(e);

                        Console.WriteLine("Second Audio Set Data Source failed.  Movie won't have audio");
                        audioExtract = null;
                        return;
                    }
                }

                Console.WriteLine("Audio found tracks " + audioExtract.TrackCount);
                // Tracks are indexed from 0 here without checking TrackCount again after the
                // path-based open.
                audioExtract.SelectTrack(0);
                MediaFormat audioFormat = audioExtract.GetTrackFormat(0);
                if (muxer != null)
                {
                    audioTrackIndex = muxer.AddTrack(audioFormat);
                }
                // Starts reading from the sync sample nearest the beginning of the file.
                audioExtract.SeekTo(0, MediaExtractorSeekTo.ClosestSync);
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message + Environment.NewLine + exc.StackTrace);
                CrashLogService.Report(exc);
                audioExtract = null;
            }
        }

        /// <summary>
        /// Copies every remaining sample of the selected audio track into the muxer in one pass,
        /// after all video has been written. Each sample is read into a 32768-byte buffer starting
        /// at byte 100, and the buffer info offset is set to match so the muxer reads from the same
        /// position. The loop ends when ReadSampleData returns a negative size, which marks the end
        /// of the track.
        /// </summary>
        void AddAudio()
        {
            // Exit if none
            if (audioExtract == null) return;

            // Add audio frames to the Muxer

            // Settings
            bool audioDone = false;
            const int audioOffset = 100;

            // Audio Buffer
            ByteBuffer buffer = ByteBuffer.Allocate(32768);
            MediaCodec.BufferInfo mBufferInfo = new MediaCodec.BufferInfo();

            // Get Format and synch with muxer
            MediaFormat audioFormat = audioExtract.GetTrackFormat(0);
            // A null format is only logged; the copy loop still runs.
            if (audioFormat == null)
            {
                Console.WriteLine("Bad MediaFormat");
            }


            while (!audioDone)
            {
                mBufferInfo.Offset = audioOffset;
                mBufferInfo.Size = audioExtract.ReadSampleData(buffer, audioOffset);
                if (mBufferInfo.Size >= 0)
                {
                    // Extractor timestamps are kept unchanged, so audio starts at the file's own
                    // time base next to video that starts at zero.
                    mBufferInfo.PresentationTimeUs = audioExtract.SampleTime;
                    mBufferInfo.Flags = (MediaCodecBufferFlags)audioExtract.SampleFlags;
                    if (muxer != null)
                    {
                        muxer.WriteSampleData(audioTrackIndex, buffer, mBufferInfo);
                    }
                    audioExtract.Advance();
                }
                else
                {
                    audioDone = true;
                }
            }
        }

        #endregion

        /// <summary>
        /// Signals end of input, then keeps draining until no frames are pending. The 300 ms limit
        /// is checked only after a call that got no buffer, and the stopwatch is never reset, so
        /// successful drains continue past it while idle polling stops once 300 ms have passed
        /// since the start. Audio is appended only after this loop.
        /// </summary>
        void FinishVideo()
        {
            // Wait for frames to process
            if (muxer != null && encoder != null)
            {
                encoder.SignalEndOfInputStream();
                System.Diagnostics.Stopwatch timer = new System.Diagnostics.Stopwatch();
                timer.Start();
                while (pendingFrames > 0)
                {
                    if (!ProcessOutputFrame())
                    {
                        if (timer.ElapsedMilliseconds >= 300) break;
                    }
                }
                timer.Stop();

                // Add audio
                AddAudio();
            }
        }


        #region EGL Shortcuts

        /// <summary>
        /// The encoder surface is used for both drawing and reading.
        /// </summary>
        public void MakeCurrent()
        {
            EGL14.EglMakeCurrent(mEGLDisplay, mEGLSurface, mEGLSurface, mEGLContext);
            CheckEglError("eglMakeCurrent");
        }

        /// <summary>
        /// Submits the drawn frame to the encoder's input surface and returns the EGL result.
        /// </summary>
        public bool SwapBuffers()
        {
            var res = EGL14.EglSwapBuffers(mEGLDisplay, mEGLSurface);
            CheckEglError("eglSwapBuffers");
            return res;
        }

        /// <summary>
        /// Sets the timestamp, in nanoseconds, that the next swap on the encoder surface will carry
        /// into the encoded frame.
        /// </summary>
        public void SetPresentationTime(long nsecs)
        {
            EGLExt.EglPresentationTimeANDROID(mEGLDisplay, mEGLSurface, nsecs);
            CheckEglError("eglPresentationTimeANDROID");
        }

        /// <summary>
        /// Reads and clears the pending EGL error and logs it in hex; it never throws, so callers
        /// continue after a failed EGL call.
        /// </summary>
        void CheckEglError(String msg)
        {
            int error;
            if ((error = EGL14.EglGetError()) != EGL14.EglSuccess)
            {
                Console.WriteLine(msg + ": EGL error: 0x" + error.ToString("X"));
            }
        }

        #endregion
    }

}
