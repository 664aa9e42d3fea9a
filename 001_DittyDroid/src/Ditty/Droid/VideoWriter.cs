/*
 * Records OpenGL ES drawing into an H.264 MP4 file, optionally followed by the samples of an audio
 * file. A caller runs Open, then per frame BindSurface, draws, and SwapSurface or UnbindSurface,
 * and finally Close. Frames go from an EGL window surface into the encoder's input surface, and
 * each swap polls the encoder once, passing encoded buffers to the muxer. The muxer starts only
 * when the encoder first reports its output format; the audio track is added then too, so both
 * tracks exist before Start. The caller's EGL display, context, surfaces and viewport are saved in
 * Open and restored whenever the writer lets go of the GL state.
 */
using System;
using System.Diagnostics;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Opengl;
using Android.Views;
using Java.IO;
using Java.Lang;
using Java.Nio;
using OpenTK.Graphics.ES20;

using JavaString = Java.Lang.String;
using System.Drawing;
using Matrix = OpenTK.Matrix4;
using OpenTK;
using GL = OpenTK.Graphics.ES20.GL;
using OpenTK.Graphics.ES20;
using Android.Util;
using Ditty.Common;
using System.Linq;

namespace Ditty.Droid
{
    /// <summary>
    /// Not thread-aware: every GL and EGL call assumes the thread that called Open, with the
    /// caller's context current.
    /// </summary>
    public class VideoWriter
    {
        /// <summary>
        /// These stay at the EGL14 "no" values until SetupGL runs; CloseGL checks mEGLDisplay to
        /// see whether there is anything to destroy.
        /// </summary>
        EGLDisplay mEGLDisplay = EGL14.EglNoDisplay;
        EGLContext mEGLContext = EGL14.EglNoContext;
        EGLSurface mEGLSurface = EGL14.EglNoSurface;
        /// <summary>
        /// The encoder, muxer and audio extractor are null after Close; several methods check for
        /// null so a partial setup or a second Close does little.
        /// </summary>
        MediaCodec encoder;
        MediaMuxer muxer;
        MediaExtractor audioExtract;

        Surface surface;
        /// <summary>
        /// Only filled below API 21, where output buffers are looked up by index in this array
        /// instead of fetched one at a time.
        /// </summary>
        ByteBuffer[] outputBuffers;
        int frameWidth = 640;
        int frameHeight = 640;
        int frameRate = 30;
        string encodeMimeType = MediaFormat.MimetypeVideoAvc;
        /// <summary>
        /// Attribute token for the Android recordable-surface extension; SetupGL requests it so the
        /// chosen config can render into the encoder's input surface.
        /// </summary>
        const int EGL_RECORDABLE_ANDROID = 0x3142;
        string videoFilePath;
        string audioFilePath;

        /// <summary>
        /// Viewport as x, y, width, height; UnbindSurface restores only the width and height at
        /// offset 0,0.
        /// </summary>
        int[] origViewportParams = new int[4];
        /// <summary>
        /// Saved EGL state of the caller, put back in UnbindSurface and CloseGL.
        /// </summary>
        EGLDisplay origDisplay;
        EGLContext origContext;
        EGLSurface origDrawSurface;
        EGLSurface origReadSurface;

        /// <summary>
        /// Set to a muxer track index once the muxer starts; -1 means that track was never added.
        /// </summary>
        int videoTrackIndex = -1;
        int audioTrackIndex = -1;
        /// <summary>
        /// Frames swapped into the encoder whose encoded output has not yet been drained;
        /// codec-config buffers do not count against it.
        /// </summary>
        int pendingFrames;
        /// <summary>
        /// Total frames submitted, used only to compute presentation times.
        /// </summary>
        long numFrames;

        public VideoWriter()
        {

        }

        /// <summary>
        /// Returns the output path chosen by VideoService. The order matters: the encoder must
        /// exist before SetupGL, because the EGL window surface wraps the encoder's input surface.
        /// </summary>
        public string Open(string filename, string audioFile)
        {
            audioFilePath = audioFile;
            SetupEncoder();
            SetupMuxer(filename);
            SetupGL();
            // Captured after SetupGL, which does not change the current context, so these are
            // still the caller's values.
            origDisplay = EGL14.EglGetCurrentDisplay();
            origContext = EGL14.EglGetCurrentContext();
            origDrawSurface = EGL14.EglGetCurrentSurface(EGL14.EglDraw);
            origReadSurface = EGL14.EglGetCurrentSurface(EGL14.EglRead);
            // Reads the caller's viewport, which UnbindSurface restores.
            GL.GetInteger(GetPName.Viewport, origViewportParams);
            return videoFilePath;
        }

        /// <summary>
        /// With cancel set, pending encoder output and the audio are not written; the encoder, GL
        /// objects and muxer are released either way.
        /// </summary>
        public void Close(bool cancel = false)
        {
            if (!cancel)
            {
                FinishVideo();
            }

            // The extractor reference is dropped without an explicit release call.
            audioExtract = null;
            if (encoder != null)
            {
                encoder.Stop();
                encoder.Release();
                encoder = null;
            }
            CloseGL();
            if (muxer != null)
            {
                // Stop can fail when the muxer never started, for example if no output-format
                // change arrived; the failure is only logged so Release still runs.
                try
                {
                    muxer.Stop();
                }
                catch (System.Exception e)
                {
                    Common.Locator.CrashLogService.Log("VideoWriter.close Exception: " + e.StackTrace);
                }

				muxer.Release();
                muxer = null;
            }
        }

        /// <summary>
        /// Makes the caller's context current before destroying the writer's surface and context,
        /// then resets the handles to their "no" values.
        /// </summary>
        public void CloseGL()
        {
            if (mEGLDisplay != EGL14.EglNoDisplay)
            {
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
        /// Makes the encoder surface current and sets the viewport. When firstpass is true, it
        /// clears colour and depth to opaque blue; passing false lets a caller draw a frame in
        /// several passes without wiping earlier ones.
        /// </summary>
        public void BindSurface(bool firstpass = true)
        {
            MakeCurrent();
            GL.Viewport(0, 0, frameWidth, frameWidth);
            if (firstpass)
            {
                GL.ClearColor(0f, 0f, 1f, 1f);
                GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
            }
        }

        /// <summary>
        /// Submits the current drawing as one frame and then drains at most one encoder output
        /// buffer, so encoding keeps pace with drawing.
        /// </summary>
        public void SwapSurface()
        {
            // Multiplying before dividing keeps precision in long arithmetic: frame 45 at 30 fps
            // gives 1000000000 × 45 / 30 = 1,500,000,000 ns, or 1.5 s.
            SetPresentationTime(1000000000L * numFrames / frameRate);
            SwapBuffers();
            pendingFrames++;
            numFrames++;
            ProcessOutputFrame();
        }

        /// <summary>
        /// When finalpass is true it swaps first, so the frame is submitted before control returns
        /// to the caller's surfaces.
        /// </summary>
        public void UnbindSurface(bool finalpass = true)
        {
            if (finalpass)
            {
                SwapSurface();
            }
            EGL14.EglMakeCurrent(origDisplay, origDrawSurface, origReadSurface, origContext);
            CheckEglError("eglMakeCurrent");
            GL.Viewport(0, 0, origViewportParams[2], origViewportParams[3]);
        }

        /// <summary>
        /// True when the capabilities list the given profile at any level at or above profileLevel.
        /// </summary>
        bool ProfileLevelSupported(MediaCodecInfo.CodecCapabilities cap, MediaCodecProfileType profileType, MediaCodecProfileLevel profileLevel)
        {
            foreach (MediaCodecInfo.CodecProfileLevel pl in cap.ProfileLevels)
            {
                if (pl.Profile == profileType && pl.Level >= profileLevel)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Configures a 640×640 AVC encoder fed from a surface rather than from byte buffers,
        /// creates that input surface, and starts the encoder.
        /// </summary>
        void SetupEncoder()
        {
			encoder = MediaCodec.CreateEncoderByType(encodeMimeType);
			MediaCodecInfo info = encoder.CodecInfo;

            MediaFormat format = MediaFormat.CreateVideoFormat(encodeMimeType, frameWidth, frameHeight);
            // Target of 2,000,000 bits per second; the I-frame interval below is 5 seconds, so at
            // 30 fps a key frame comes about every 150 frames.
            format.SetInteger(MediaFormat.KeyBitRate, 2000000);
            format.SetInteger(MediaFormat.KeyFrameRate, frameRate);
            format.SetInteger(MediaFormat.KeyCaptureRate, frameRate);
            // The surface colour format means input frames arrive through the surface returned by
            // CreateInputSurface.
            format.SetInteger(MediaFormat.KeyColorFormat, (int)MediaCodecCapabilities.Formatsurface);
            format.SetInteger(MediaFormat.KeyIFrameInterval, 5);

            // Variable bitrate is asked for only on API 21 and later, and only when the codec
            // reports support for it.
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                info.GetCapabilitiesForType(encodeMimeType);
                if (info.GetCapabilitiesForType(encodeMimeType).EncoderCapabilities.IsBitrateModeSupported(BitrateMode.Vbr))
                {
                    format.SetInteger(MediaFormat.KeyBitrateMode, (int)BitrateMode.Vbr);
                }
            }

            encoder.Configure(format, null, null, MediaCodecConfigFlags.Encode);
            // The input surface must be created after Configure and before Start.
            surface = encoder.CreateInputSurface();
            encoder.Start();

            // Below API 21, output buffers come from this array; newer levels use GetOutputBuffer
            // in ProcessOutputFrame.
            if ((int)Build.VERSION.SdkInt < 21)
            {
                try
                {
                    outputBuffers = encoder.GetOutputBuffers();
                }
                catch (System.Exception e)
                {
                    Common.Locator.CrashLogService.Log("Encode buffers exception: " + e.StackTrace);
                }
            }
        }

        /// <summary>
        /// On failure the muxer stays null, and later writes are skipped by their null checks.
        /// </summary>
        void SetupMuxer(string filename)
        {
            videoFilePath = VideoService.GetVideoFilePath(filename);
            try
            {
                // The muxer writes an MPEG-4 container at the path from VideoService.
                muxer = new MediaMuxer(videoFilePath, MuxerOutputType.Mpeg4);
            }
            catch (System.Exception e)
            {
                Common.Locator.CrashLogService.Log(e.Message + "\n" + e.StackTrace);
            }
        }

        /// <summary>
        /// Builds an EGL context and window surface on the current display; the context shares
        /// objects with the one current when this runs.
        /// </summary>
        void SetupGL()
        {
            mEGLDisplay = EGL14.EglGetCurrentDisplay();

            // Asks for RGBA8888, ES 2 rendering and the recordable flag, and takes only the first
            // matching config.
            int[] attribList = new int[] {
                    EGL14.EglRedSize, 8,
                    EGL14.EglGreenSize, 8,
                    EGL14.EglBlueSize, 8,
                    EGL14.EglAlphaSize, 8,             // try to find a config that has ALPHA channel
                    EGL14.EglRenderableType, EGL14.EglOpenglEs2Bit,
                    EGL_RECORDABLE_ANDROID, 1,
                EGL14.EglNone
            };
            EGLConfig[] configs = new EGLConfig[1];
            int[] numConfigs = new int[1];
            // If nothing matches, configs[0] stays null and the create calls below receive it.
            EGL14.EglChooseConfig(mEGLDisplay, attribList, 0, configs, 0, configs.Length, numConfigs, 0);
            CheckEglError("eglCreateContext RGB888+recordable ES2");

            int[] attrib_list = {
                EGL14.EglContextClientVersion, 2,
                EGL14.EglNone
            };
            // Passing the current context as the share context lets textures and buffers made by
            // the caller be used while drawing into the encoder surface.
            mEGLContext = EGL14.EglCreateContext(mEGLDisplay, configs[0], EGL14.EglGetCurrentContext(), attrib_list, 0);
            CheckEglError("eglCreateContext");
            // Create a window surface, and attach it to the Surface we received.
            int[] surfaceAttr = { EGL14.EglNone };
            // Wraps the encoder's input surface, so each eglSwapBuffers delivers one frame to the
            // encoder.
            mEGLSurface = EGL14.EglCreateWindowSurface(mEGLDisplay, configs[0], surface, surfaceAttr, 0);
            CheckEglError("eglCreateWindowSurface");
        }

        /// <summary>
        /// Reads the version, client type, render buffer and config id of a context into local
        /// arrays, and returns nothing.
        /// </summary>
        void QueryContext(EGLContext eglContext)
        {
            int[] ic_ctx = new int[2];
            int[] rb_ctx = new int[2];
            int[] rs_srf = new int[2];
            int[] id_ctx = new int[2];
            EGL14.EglQueryContext(mEGLDisplay, eglContext, EGL14.EglContextClientVersion, ic_ctx, 0);
            EGL14.EglQueryContext(mEGLDisplay, eglContext, EGL14.EglContextClientType, rb_ctx, 0);
            EGL14.EglQueryContext(mEGLDisplay, eglContext, EGL14.EglRenderBuffer, rs_srf, 0);
            EGL14.EglQueryContext(mEGLDisplay, eglContext, EGL14.EglConfigId, id_ctx, 0);
        }

        /// <summary>
        /// Picks up to 32 configs matching attribList and reads several context and per-config
        /// attributes into locals that are overwritten on each iteration.
        /// </summary>
        void QueryConfig(int[] attribList)
        {
            EGLConfig[] configs = new EGLConfig[32];
            int[] num_config = new int[1];
            EGL14.EglChooseConfig(mEGLDisplay, attribList, 0, configs, 0, configs.Length, num_config, 0);
            CheckEglError("eglCreateContext RGB888+recordable ES2");
            // Query the Configs and Context
            int[] ic_ctx = new int[2];
            int[] ct_ctx = new int[2];
            int[] rb_ctx = new int[2];
            int[] id_ctx = new int[2];
            int[] bs_cfg = new int[2];
            int[] as_cfg = new int[2];
            int[] rt_cfg = new int[2];
            int[] rec_cfg = new int[2];
            int[] id_cfg = new int[2];
            int[] cc_cfg = new int[2];
            int[] pw_cfg = new int[2];
            int[] ph_cfg = new int[2];
            int[] pp_cfg = new int[2];
            EGL14.EglQueryContext(mEGLDisplay, EGL14.EglGetCurrentContext(), EGL14.EglContextClientVersion, ic_ctx, 0);
            EGL14.EglQueryContext(mEGLDisplay, EGL14.EglGetCurrentContext(), EGL14.EglContextClientType, ct_ctx, 0);
            EGL14.EglQueryContext(mEGLDisplay, EGL14.EglGetCurrentContext(), EGL14.EglRenderBuffer, rb_ctx, 0);
            EGL14.EglQueryContext(mEGLDisplay, EGL14.EglGetCurrentContext(), EGL14.EglConfigId, id_ctx, 0);
            for (int i = 0; i < num_config[0]; i++)
            {
                EGL14.EglGetConfigAttrib(mEGLDisplay, configs[i], EGL14.EglBlueSize, bs_cfg, 0);
                EGL14.EglGetConfigAttrib(mEGLDisplay, configs[i], EGL14.EglAlphaSize, as_cfg, 0);
                EGL14.EglGetConfigAttrib(mEGLDisplay, configs[i], EGL14.EglRenderableType, rt_cfg, 0);
                EGL14.EglGetConfigAttrib(mEGLDisplay, configs[i], EGL_RECORDABLE_ANDROID, rec_cfg, 0);
                EGL14.EglGetConfigAttrib(mEGLDisplay, configs[i], EGL14.EglConfigId, id_cfg, 0);
                EGL14.EglGetConfigAttrib(mEGLDisplay, configs[i], EGL14.EglConfigCaveat, cc_cfg, 0);
                EGL14.EglGetConfigAttrib(mEGLDisplay, configs[i], EGL14.EglMaxPbufferWidth, pw_cfg, 0);
                EGL14.EglGetConfigAttrib(mEGLDisplay, configs[i], EGL14.EglMaxPbufferHeight, ph_cfg, 0);
                EGL14.EglGetConfigAttrib(mEGLDisplay, configs[i], EGL14.EglMaxPbufferPixels, pp_cfg, 0);
            }
        }

        /// <summary>
        /// Reads a range of surface attributes into local arrays, and returns nothing.
        /// </summary>
        void QuerySurface(EGLSurface surface)
        {
            int[] id_srf = new int[2];
            int[] w_srf = new int[2];
            int[] h_srf = new int[2];
            int[] hr_srf = new int[2];
            int[] vr_srf = new int[2];
            int[] lp_srf = new int[2];
            int[] ml_srf = new int[2];
            int[] mt_srf = new int[2];
            int[] par_srf = new int[2];
            int[] rb_srf = new int[2];
            int[] sb_srf = new int[2];
            int[] tf_srf = new int[2];
            int[] tt_srf = new int[2];
            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglConfigId, id_srf, 0);
            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglHeight, h_srf, 0);
            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglHorizontalResolution, hr_srf, 0);
            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglLargestPbuffer, lp_srf, 0);
            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglMipmapLevel, ml_srf, 0);
            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglMipmapTexture, mt_srf, 0);
            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglPixelAspectRatio, par_srf, 0);
            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglRenderBuffer, rb_srf, 0);
            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglSwapBehavior, sb_srf, 0);
            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglTextureFormat, tf_srf, 0);
            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglTextureTarget, tt_srf, 0);
            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglVerticalResolution, vr_srf, 0);
            EGL14.EglQuerySurface(mEGLDisplay, surface, EGL14.EglWidth, w_srf, 0);
        }

        /// <summary>
        /// Called when the encoder reports its output format; any failure is logged and leaves the
        /// muxer not started.
        /// </summary>
        void SetupAndStartMux(MediaFormat outputFormat)
        {
            try
            {
                if (muxer != null)
                {
                    // Audio is set up here so its track is added before muxer.Start, since
                    // MediaMuxer accepts no tracks after starting.
                    if (!string.IsNullOrEmpty(audioFilePath))
                    {
                        SetupAudio(audioFilePath);
                    }
                    videoTrackIndex = muxer.AddTrack(outputFormat);
                    muxer.Start();
                }
            }
            catch (System.Exception e)
            {
                Common.Locator.CrashLogService.Log(e.Message + "\n" + e.StackTrace);
            }
        }

        // Read data from the encoder if some is available
        bool ProcessOutputFrame()
        {
            // Without any pending frame it skips polling and reports no work, which also ends the
            // drain loop in FinishVideo.
            if (pendingFrames <= 0)
            {
                return false; // no data available
            }
            MediaCodec.BufferInfo bufferInfo = new MediaCodec.BufferInfo();
            int result = -1;
            try
            {
                // A timeout of 0 makes this a non-blocking poll.
                result = encoder.DequeueOutputBuffer(bufferInfo, 0);
            }
            catch (System.Exception e)
            {
                Common.Locator.CrashLogService.Log("DequeueOutputBuffer Exception: " + e.StackTrace);
                // Counting a failed dequeue as a drained frame keeps FinishVideo from waiting
                // forever on repeated failures.
                pendingFrames--;
            }


            // The format change comes before the first real frame, so the muxer and video track
            // exist before any sample is written.
            if (result == (int)MediaCodecInfoState.OutputFormatChanged)
            {
                SetupAndStartMux(encoder.OutputFormat);
            }
            else if (result >= 0)
            {
                ByteBuffer encodedData = null;
                // The output index selects a buffer in the array saved by SetupEncoder below API
                // 21, or one fetched directly on newer levels.
                if ((int)Build.VERSION.SdkInt < 21)
                {
                    encodedData = outputBuffers[result];
                }
                else
                {
                    encodedData = encoder.GetOutputBuffer(result);
                }
                // Codec-config data (stream headers) is not muxed as a sample; its size is zeroed
                // so the write below is skipped, and it does not consume a pending frame.
                if ((bufferInfo.Flags & MediaCodecBufferFlags.CodecConfig) != 0)
                {
                    bufferInfo.Size = 0;
                }
                else
                {
                    pendingFrames--;
                }

                try
                {
                    if (muxer != null)
                    {
                        // Position and limit frame exactly the encoded bytes within the buffer for
                        // WriteSampleData.
                        if (bufferInfo.Size > 0)
                        {
                            encodedData.Position(bufferInfo.Offset);
                            encodedData.Limit(bufferInfo.Offset + bufferInfo.Size);
                            muxer.WriteSampleData(videoTrackIndex,
                                    encodedData, bufferInfo);
                        }
                    }

                }
                catch (System.Exception e)
                {
                    Common.Locator.CrashLogService.Log("WriteSampleData Exception: " + e.StackTrace);
                }
                try
                {
                    // The buffer goes back to the encoder even if writing failed; false means
                    // nothing is rendered.
                    encoder.ReleaseOutputBuffer(result, false);
                }
                
                catch (System.Exception e)
                {
                    Common.Locator.CrashLogService.Log("ReleaseOutputBuffer Exception: " + e.StackTrace);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens the audio file, first through a file descriptor and then, if that fails or finds
        /// no tracks, through the path. It adds track 0 to the muxer. On any failure audioExtract
        /// is null, so AddAudio writes nothing.
        /// </summary>
        void SetupAudio(string audioFile)
        {

            try
            {
                File file = new File(audioFile);
                FileInputStream inputStream = new FileInputStream(audioFile);
                audioExtract = new MediaExtractor();
                bool sourceSet = false;
                try
                {
                    // Reads the full file length, from offset 0.
                    audioExtract.SetDataSource(inputStream.FD, 0, file.Length());
                    sourceSet = true;
                }
                catch(System.Exception ex)
                {
                    Locator.CrashLogService.Log("Audio Set Data Source failed Exception: " + ex.StackTrace);
                }
                inputStream.Close();
                // A source that yielded no tracks is replaced by a fresh extractor for the retry
                // by path.
                if (audioExtract.TrackCount < 1)
                {
                    audioExtract = new MediaExtractor();
                    sourceSet = false;
                }
                if (!sourceSet)
                {
                    try
                    {
                        audioExtract.SetDataSource(audioFile);
                    }
                    catch(System.Exception ex)
                    {
                        Locator.CrashLogService.Report(ex);
                        audioExtract = null;
                        return;
                    }
                }

                // Only track 0 is used, whatever else the file contains.
                audioExtract.SelectTrack(0);
				MediaFormat audioFormat = audioExtract.GetTrackFormat(0);
                if (muxer != null)
                {
                    audioTrackIndex = muxer.AddTrack(audioFormat);
                }
                // Rewinds to the start so AddAudio copies from the first sample.
                audioExtract.SeekTo(0, MediaExtractorSeekTo.ClosestSync);
            }
            catch(System.Exception ex)
			{
				Locator.CrashLogService.Report(ex);
				audioExtract = null;
			}
        }

        /// <summary>
        /// Copies every audio sample straight into the muxer without re-encoding, using the
        /// extractor's own timestamps and flags.
        /// </summary>
        void AddAudio()
        {
            if (audioExtract == null)
            {
                return;
            }

            bool done = false;
            // Samples are read into the buffer starting 100 bytes in, and bufferInfo.Offset is set
            // to match so the muxer reads from the same place.
            int offset = 100;
            // 32,768-byte scratch buffer, reused for every sample.
            ByteBuffer inputBuffer = ByteBuffer.Allocate(1 << 15);
            MediaCodec.BufferInfo bufferInfo = new MediaCodec.BufferInfo();

            MediaFormat trackFormat = null;
            try
            {
                trackFormat = audioExtract.GetTrackFormat(0);
                if(trackFormat == null)
                {
                    return;
                }
            }
            catch (System.Exception e)
            {
                Common.Locator.CrashLogService.Log(e.Message + "\n" + e.StackTrace);
                return;
            }

            // Stops when ReadSampleData returns a negative size, meaning the track has no more
            // samples.
            while (!done)
            {
                bufferInfo.Offset = offset;
                bufferInfo.Size = audioExtract.ReadSampleData(inputBuffer, offset);
                if (bufferInfo.Size >= 0)
                {
                    // Time and flags come from the sample just read, before Advance moves on.
                    bufferInfo.PresentationTimeUs = audioExtract.SampleTime;
                    bufferInfo.Flags = (MediaCodecBufferFlags)audioExtract.SampleFlags;
                    if (muxer != null)
                    {
                        muxer.WriteSampleData(audioTrackIndex, inputBuffer, bufferInfo);
                    }
                    audioExtract.Advance();
                }
                else
                {
                    done = true;
                }
            }
        }

        /// <summary>
        /// Signals end of input, drains the encoded frames still pending, then appends the audio.
        /// It does nothing if either the muxer or the encoder is missing.
        /// </summary>
        void FinishVideo()
        {
            if (muxer == null || encoder == null)
            {
                return;
            }

            encoder.SignalEndOfInputStream();
            var waitTime = new Stopwatch();
            waitTime.Start();
            // Runs until every pending frame is drained. Once 300 ms have passed since the drain
            // began, the first poll that returns no output ends it; the stopwatch is never reset.
            while (pendingFrames > 0)
            {
                var result = ProcessOutputFrame();
                if (!result)
                {
                    if (waitTime.ElapsedMilliseconds >= 300)
                    {
                        break;
                    }
                }
            }
            waitTime.Stop();
            // Audio is written after all video samples the drain managed to collect.
            AddAudio();
        }

        /// <summary>
        /// Binds the encoder surface for both drawing and reading, with the writer's context.
        /// </summary>
        public void MakeCurrent()
        {
            EGL14.EglMakeCurrent(mEGLDisplay, mEGLSurface, mEGLSurface, mEGLContext);
            CheckEglError("eglMakeCurrent");
        }

        /// <summary>
        /// Returns the EGL result, which is false when the swap did not succeed.
        /// </summary>
        public bool SwapBuffers()
        {
            bool result = EGL14.EglSwapBuffers(mEGLDisplay, mEGLSurface);
            CheckEglError("eglSwapBuffers");
            return result;
        }

        /// <summary>
        /// Stamps the next frame swapped on the encoder surface with this time in nanoseconds; the
        /// encoder uses it as the frame's timestamp.
        /// </summary>
        public void SetPresentationTime(long nsecs)
        {
            EGLExt.EglPresentationTimeANDROID(mEGLDisplay, mEGLSurface, nsecs);
            CheckEglError("eglPresentationTimeANDROID");
        }

        /// <summary>
        /// Reads and clears the pending EGL error; msg is not used.
        /// </summary>
        void CheckEglError(string msg)
        {
            int error;
            error = EGL14.EglGetError();
        }
    }
}
