/*
 * Re-encodes the video track of a file through OpenGL ES so a logo overlay is drawn over every
 * frame, and writes the result with the source audio to an MP4. Open runs Start on a new Java
 * thread. Start chains opening a MediaExtractor, creating an encoder whose input surface carries
 * an EGL window surface, and creating a decoder that renders into a GL texture. It then adds the
 * logo to the scene, opens a MediaMuxer and runs the decode loop. Each loop pass feeds extractor
 * samples to the decoder, drains encoded output into the muxer, and draws each decoded frame plus
 * overlay with its presentation time. Close stops the codecs, copies audio samples, tears down
 * EGL, stops the muxer and reports through the finished callback.
 */
using Android.Media;
using Android.Opengl;
using System;
using Java.Nio;
using Android.Graphics;
using Evvitec.Video;
using OpenTK;
using OpenTK.Graphics.ES20;
using System.IO;
using Android.Views;
using Android.OS;
using Ditty.Services;

namespace Ditty_Droid
{
    public class VideoBlender
    {
        /// <summary>
        /// Attribute requested in the EGL config so the window surface can feed a MediaCodec
        /// encoder.
        /// </summary>
        private const int EGL_RECORDABLE_ANDROID = 0x3142;
        private EGLDisplay eglDisplay = EGL14.EglNoDisplay;
        private EGLContext eglContext = EGL14.EglNoContext;
        private EGLSurface eglSurface = EGL14.EglNoSurface;
        private string encodeMimeType = "video/avc";
        private MediaCodec encoder;
        private MediaCodec decoder;
        private MediaMuxer muxer;
        private MediaExtractor videoExtract;
        /// <summary>
        /// videoTrackIndex and audioTrackIndex are muxer tracks from SetupAndStartMux; the source
        /// indices refer to extractor tracks found in OpenExtractor.
        /// </summary>
        int videoTrackIndex;
        int audioTrackIndex;
        private int sourceVideoTrackIndex;
        private int sourceAudioTrackIndex;
        private Surface inputSurface;
        private Surface outputSurface;
        private SurfaceTextureGL outputSurfaceTexture;
        private int surfaceTextureID;
        /// <summary>
        /// Filled only below API 21; newer releases fetch each buffer with GetOutputBuffer.
        /// </summary>
        private ByteBuffer[] outputBuffers;
        private string videoFilePath;
        private string outputFilePath;
        private string blendImagePath;
        private Action<bool> finishEvent;
        private MediaFormat videoFormat;
        private string videoMimeType;
        private DittyLogo dittyLogo;
        /// <summary>
        /// When set, the texture wait loop breaks and the decode loop treats rendering as done once
        /// at least one frame was drawn.
        /// </summary>
        private bool forceStop;
        /// <summary>
        /// eof: the extractor has no more samples. renderDone: the decoder emitted end of stream.
        /// outputDone: the encoder emitted end of stream. The decode loop runs until both done
        /// flags are true.
        /// </summary>
        private bool eof;
        private bool renderDone;
        private bool outputDone;
        /// <summary>
        /// Raised by each swapped frame and lowered for each non-config encoder output, so it
        /// tracks frames sent to the encoder but not yet written.
        /// </summary>
        private int pendingFrames;

        public VideoBlender()
        {
           
        }

        /// <summary>
        /// Returns immediately; finished is called later on the worker thread, with false if no
        /// decoder could be set up and true after Close.
        /// </summary>
        public void Open(string origVideoFile, string blendImage, string newVideoFile, Action<bool> finished=null)
        {
            this.videoFilePath = origVideoFile;
            this.outputFilePath = newVideoFile;
            this.blendImagePath = blendImage;
            this.finishEvent = finished;
            var thread = new Java.Lang.Thread(new Java.Lang.Runnable(() =>
            {
                Start();
            }));

            thread.Start();
        }

        public void Start()
        {
            // Order matters: the encoder needs the extractor's video format, and SetupEncoder also
            // creates rootObj that SetupOverlay adds the logo to. The muxer must exist before the
            // loop drains encoder output.
            OpenExtractor();
            SetupEncoder();
            if (decoder == null)
            {
                if (finishEvent != null)
                {
                    finishEvent(false);
                }
                return;
            }
            SetupOverlay();
            SetupMuxer(outputFilePath);
            DecodeToSurface();
        }

        public void OpenExtractor()
        {
            try
            {
                var filename = videoFilePath;
                var file = new Java.IO.File(filename);
                var stream = new Java.IO.FileInputStream(filename);
                videoExtract = new MediaExtractor();
                try
                {
                    // The extractor reads through the stream's descriptor, from offset 0 for the
                    // file's full length.
                    videoExtract.SetDataSource(stream.FD, 0, file.Length());
                }
                catch(Exception e)
                {
                    Console.WriteLine(e.Message + System.Environment.NewLine + e.StackTrace);
                    throw;
                }

                Console.WriteLine("Video found tracks " + videoExtract.TrackCount);
                // Stays −1 when no non-video track exists; SetupAndStartMux then adds no audio
                // track.
                sourceAudioTrackIndex = -1;

                for (int i = 0; i < videoExtract.TrackCount; ++i)
                {
                    // Any track whose MIME type starts with "video/" is taken as the video track
                    // and any other as audio; with several of either kind, the last one wins.
                    if (videoExtract.GetTrackFormat(i).GetString(MediaFormat.KeyMime).StartsWith("video/"))
                    {
                        sourceVideoTrackIndex = i;
                    }
                    else
                    {
                        sourceAudioTrackIndex = i;
                    }
                }

                MediaFormat audioFormat = null;

                try
                {
                    // The video format is read first, so a failure reading a missing audio track
                    // (index −1) still leaves videoFormat set.
                    videoFormat = videoExtract.GetTrackFormat(sourceVideoTrackIndex);
                    audioFormat = videoExtract.GetTrackFormat(sourceAudioTrackIndex);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message + System.Environment.NewLine + ex.StackTrace);
                }

                if (videoFormat != null)
                {
                    // Only the video track is selected here; AddAudio selects the audio track
                    // after the video pass.
                    videoExtract.SelectTrack(sourceVideoTrackIndex);
                }
            }
            catch(Exception e)
            {
                Console.WriteLine(e.Message + System.Environment.NewLine + e.StackTrace);
                // Any failure leaves the extractor null, which makes SetupEncoder leave both
                // codecs null and Start report false.
                videoExtract = null;
            }
        }

        void SetupEncoder()
        {
            if (videoExtract == null)
            {
                decoder = null;
                encoder = null;
                return;
            }

            videoFormat = videoExtract.GetTrackFormat(sourceVideoTrackIndex);
            videoMimeType = videoFormat.GetString(MediaFormat.KeyMime);

            // find movie encoder
            encoder = MediaCodec.CreateEncoderByType(videoMimeType);

            // determine codec capabilities
            MediaCodecInfo info = null;
            info = encoder.CodecInfo;

            int width = videoFormat.GetInteger(MediaFormat.KeyWidth);
            int height = videoFormat.GetInteger(MediaFormat.KeyHeight);
            // 30 fps is the fallback when the source format has no frame-rate entry.
            int frameRate = 30;

            try
            {
                frameRate = videoFormat.GetInteger(MediaFormat.KeyFrameRate);
            }
            catch(Exception e)
            {
                Console.WriteLine("Encoder stop error: " + e.Message);
                frameRate = 30;
            }

            MediaFormat outputVideoFormat = MediaFormat.CreateVideoFormat(videoMimeType,
                width, height);
            // 2,000,000 bits per second, a key frame every 5 seconds, and surface input instead of
            // byte buffers.
            outputVideoFormat.SetInteger(MediaFormat.KeyBitRate, 2000000);
            outputVideoFormat.SetInteger(MediaFormat.KeyFrameRate, frameRate);
            outputVideoFormat.SetInteger(MediaFormat.KeyColorFormat,
                    (int)MediaCodecCapabilities.Formatsurface);
            outputVideoFormat.SetInteger(MediaFormat.KeyIFrameInterval, 5);
            encoder.Configure(outputVideoFormat, null /* surface */,
                    null /* crypto */, MediaCodecConfigFlags.Encode);
            
            // The input surface must be created after Configure and before Start. The EGL context
            // is then made current on this worker thread, so every later GL call must run on this
            // same thread.
            inputSurface = encoder.CreateInputSurface();
            SetupGL(inputSurface);
            MakeCurrent();
            encoder.Start();


            if ((int)Build.VERSION.SdkInt < 21)
            {
                try
                {
                    outputBuffers = encoder.GetOutputBuffers();
                }
                catch(Exception e)
                {
                    Console.WriteLine("Encoder buffers error: " + e.Message);
                }
            }

            try
            {
                // The decoder draws into a SurfaceTexture bound to a GL texture, which the video
                // mesh samples. If the decoder cannot be set up it is released and nulled, and
                // Start then reports failure.
                outputSurface = SetupOutputSurface();
                decoder = MediaCodec.CreateDecoderByType(videoMimeType);

                decoder.Configure(videoFormat, outputSurface, null, MediaCodecConfigFlags.None);
                decoder.Start();
            }
            catch(Exception e)
            {
                Console.WriteLine(e.Message + System.Environment.NewLine + e.StackTrace);
                if (decoder != null)
                {
                    decoder.Release();
                    decoder = null;
                }
            }
            

            // Builds the scene using surfaceTextureID, so it must come after SetupOutputSurface.
            InitVideoGeometry();
        }

        void SetupOverlay()
        {
            // Drawn through the Sdf shader and added to rootObj next to the video object, so every
            // RenderFrame draws it as well.
            dittyLogo = new DittyLogo(OpenGLShaders.Sdf);
            dittyLogo.enabled = 1f;
            rootObj.Add(dittyLogo);
        }

        void SetupMuxer(string filename)
        {
            // The output path passes through the video service, and the result overwrites
            // videoFilePath; the source path is no longer needed once the extractor is open.
            videoFilePath = Ditty.Droid.VideoService.GetVideoFilePath(filename);

            Console.WriteLine("Using video file path " + this.videoFilePath);
  
            try
            {
                muxer = new MediaMuxer(videoFilePath, MuxerOutputType.Mpeg4);
            }
            catch(Exception e)
            {
                // A failed muxer stays null, and every later muxer write checks for null, so
                // encoding still runs without producing output.
                Console.WriteLine(e.Message + System.Environment.NewLine + e.StackTrace);
            }
        }

        public Surface SetupOutputSurface()
        {
            // Generate a new texture name
            surfaceTextureID = DeviceTextureManager.GenerateDeviceTexure();

            outputSurfaceTexture = new SurfaceTextureGL(surfaceTextureID);

            // Create a new Surface with Surface Texture
            return new Surface(outputSurfaceTexture);
        }

        /// <summary>
        /// Builds the EGL state used for encoding: display, an RGB888 config with OpenGL ES 2 and
        /// recordable flags, a context and a window surface over the encoder's input surface. The
        /// context shares objects with whatever context is current on this thread. Errors are only
        /// logged.
        /// </summary>
        private void SetupGL(Surface surface)
        {
            eglDisplay = EGL14.EglGetDisplay(EGL14.EglDefaultDisplay);

            if (eglDisplay == EGL14.EglNoDisplay)
            {
                Console.WriteLine("unable to get EGL14 display");
            }

            int[] version = new int[2];
            if (!EGL14.EglInitialize(eglDisplay, version, 0, version, 1))
            {
                eglDisplay = null;
                Console.WriteLine("unable to initialize EGL14");
            }

            int[] attribList = {
                EGL14.EglRedSize, 8,
                EGL14.EglGreenSize, 8,
                EGL14.EglBlueSize, 8,
                EGL14.EglRenderableType, EGL14.EglOpenglEs2Bit,
                EGL_RECORDABLE_ANDROID, 1,
                EGL14.EglNone
            };

            EGLConfig[] configs = new EGLConfig[1];
            int[] numConfigs = new int[1];
            EGL14.EglChooseConfig(eglDisplay, attribList, 0, configs, 0, configs.Length,
                numConfigs, 0);

            CheckEglError("eglCreateContext RGB888+recordable ES2");

            // Create a context for encoding
            int[] attribs = {
                        EGL14.EglContextClientVersion, 2,
                        EGL14.EglNone
                };

            eglContext = EGL14.EglCreateContext(eglDisplay, configs[0], EGL14.EglGetCurrentContext(), attribs, 0);
            CheckEglError("eglCreateContext");

            //encoding
            int[] surfaceAttribs = { EGL14.EglNone };
            eglSurface = EGL14.EglCreateWindowSurface(eglDisplay, configs[0], surface, surfaceAttribs, 0);


            CheckEglError("eglCreateWindowSurface");
        }

        /// <summary>
        /// Codecs stop first, and audio is copied next because AddAudio writes into the muxer,
        /// which must still be running. Muxer stop errors are swallowed, and finished is then
        /// called with true.
        /// </summary>
        void Close()
        {
            if (encoder != null)            {
                encoder.Stop();
                encoder.Release();
                encoder = null;
            }

            if (decoder != null)
            {
                decoder.Stop();
                decoder.Release();
                decoder = null;
            }
           

            AddAudio();
            CloseGL();

            if (muxer != null)
            {
                try
                {
                    muxer.Stop();
                    muxer.Release();
                }
                catch (Exception)
                {
                   
                }
                muxer = null;
            }

            if (finishEvent != null)
            {
                finishEvent(true);
            }

        }

        void CloseGL()
        {
            
            if (eglDisplay != EGL14.EglNoDisplay)
            {
                // Unbinds the context from the thread before destroying the surface and context.
                EGL14.EglMakeCurrent(eglDisplay, EGL14.EglNoSurface, EGL14.EglNoSurface,
                        EGL14.EglNoContext);
                EGL14.EglDestroySurface(eglDisplay, eglSurface);
                EGL14.EglDestroyContext(eglDisplay, eglContext);
            }

            inputSurface.Release();
            outputSurface.Release();
            
            DeviceTextureManager.DeleteDeviceTexure(surfaceTextureID);
            
            // Restores the EGL no-object values and −1 for the texture id, so the fields match a
            // blender that has not been set up.
            eglDisplay = EGL14.EglNoDisplay;
            eglContext = EGL14.EglNoContext;
            eglSurface = EGL14.EglNoSurface;
            surfaceTextureID = -1;
            outputSurfaceTexture = null;
            inputSurface = null;
            outputSurface = null;
        }

        private void CheckEglError(string msg)
        {
            int error;
            // The code is written in hexadecimal; an error value of 12291 logs as 0x3003.
            if ((error = EGL14.EglGetError()) != EGL14.EglSuccess)
            {
                Console.WriteLine(msg + ": EGL error: 0x" + error.ToString("X"));
            }
        }

        public void DecodeToSurface()
        {
            bool nothingRendered = true;

            ByteBuffer[] decoderInputBuffers = null;

            // Below API 21 the decoder's input buffers come as one array up front; failure there
            // releases the decoder and returns early.
            if ((int)Build.VERSION.SdkInt < 21)
            {
                try
                {
                    decoderInputBuffers = decoder.GetInputBuffers();
                }
                catch(Exception e)
                {
                    Console.WriteLine("Error: " + e.Message);
                    decoder.Stop();
                    decoder.Release();
                    return;
                }
            }

            MediaCodec.BufferInfo info = new MediaCodec.BufferInfo();

            renderDone = false;
            eof = false;
            outputDone = false;

            // Runs until the decoder has emitted end of stream and the encoder has written its own
            // end-of-stream buffer.
            while (!renderDone || !outputDone)
            {
                if (!eof)
                {
                    int inputBufferIndex = -1;
                    try
                    {
                        // Waits at most 100 microseconds for a free input buffer; on a timeout or
                        // exception the index stays negative and nothing is queued this pass.
                        inputBufferIndex = decoder.DequeueInputBuffer(100);
                    }
                    catch(Exception e)
                    {
                        Console.WriteLine("DequeueInputBuffer Error: " + e.Message);
                    }
                    
                    if (inputBufferIndex >= 0)
                    {
                        ByteBuffer inputBuffer;
                        
                        if ((int)Build.VERSION.SdkInt < 21)
                        {
                            inputBuffer = decoderInputBuffers[inputBufferIndex];
                        }
                        else
                        {
                            inputBuffer = decoder.GetInputBuffer(inputBufferIndex);
                        }

                        var sampleSize = videoExtract.ReadSampleData(inputBuffer, 0);
                        var hasData = !eof;
                        long presentationTimeUs = 0;

                        // A negative size means the extractor is exhausted: an empty buffer
                        // flagged end of stream is queued with time 0 so the decoder flushes its
                        // remaining frames.
                        if (sampleSize < 0)
                        {
                            eof = true;
                            hasData = false;
                            sampleSize = 0;
                        }
                        else
                        {
                            presentationTimeUs = videoExtract.SampleTime;
                        }

                        try
                        {
                            var frameFlag = (eof ? MediaCodecBufferFlags.EndOfStream : 0);
                            decoder.QueueInputBuffer(inputBufferIndex, 0, sampleSize, presentationTimeUs, frameFlag);
                        }
                        catch(Exception e)
                        {
                            Console.WriteLine("QueueInputBuffer Error: " + e.Message);
                        }

                        // The extractor advances only after a real sample, so no sample is
                        // skipped.
                        if (hasData)
                        {
                            videoExtract.Advance();
                        }
                    }
                }

                // Drains every encoded buffer available now before asking the decoder for more, so
                // the encoder's output does not back up.
                while (!outputDone && ProcessOutputFrame())
                { }

                var decoderStatus = -1;

                try
                {
                    decoderStatus = decoder.DequeueOutputBuffer(info, 100);
                }
                catch(Exception e)
                {
                    Console.WriteLine("DequeueOutputBuffer Error: " + e.Message);
                }

                if (decoderStatus >= 0)
                {
                    // A zero-size buffer carries no image. Releasing with render true sends the
                    // frame to the SurfaceTexture.
                    bool doRender = (info.Size != 0);
                    decoder.ReleaseOutputBuffer(decoderStatus, doRender);
                    if (doRender)
                    {
                        // Polls every 5 ms until the new frame is latched into the texture, so
                        // RenderFrame draws this frame and not the previous one.
                        while (!outputSurfaceTexture.TryUpdateTexture())
                        {
                            try
                            {
                                if (forceStop)
                                {
                                    break;
                                }
                                Java.Lang.Thread.Sleep(5);
                            }
                            catch(Exception e)
                            {
                                Console.WriteLine("Error: " + e.Message);
                                break;
                            }
                        }

                        RenderFrame();
                        // Renders video plus logo, then swaps with the decoder's timestamp so the
                        // encoded frame keeps its original timing.
                        SwapSurface(info.PresentationTimeUs);
                    }
                    nothingRendered = nothingRendered && !doRender;
                    // Decoder end of stream signals end of input to the encoder. The encoder then
                    // emits its own end-of-stream buffer, which sets outputDone in
                    // ProcessOutputFrame.
                    if ((info.Flags & MediaCodecBufferFlags.EndOfStream) != 0)
                    {
                        renderDone = true;
                        encoder.SignalEndOfInputStream();
                        Console.WriteLine("Hit EOF");
                    }
                }
                else if (decoderStatus == (int)MediaCodecInfoState.TryAgainLater)
                {
                    // no output available yet
                }
                else if (decoderStatus == (int)MediaCodecInfoState.OutputBuffersChanged)
                {
                    // not important for us, since we're using Surface
                }
                else if (decoderStatus == (int)MediaCodecInfoState.OutputFormatChanged)
                {
                    Console.WriteLine("Output format has changed to " + decoder.OutputFormat);
                }
                if (forceStop)
                {
                    if (nothingRendered == false)
                    {
                        renderDone = true;
                    }
                }
            }

            Console.WriteLine("Done copying video data");

            // Close runs after the loop on the same thread that owns the EGL context.
            Close();
            forceStop = false;
        }

        /// <summary>
        /// Tracks must be added before the muxer starts: the video track uses the encoder's output
        /// format, and the audio track copies the source format when one exists.
        /// </summary>
        private void SetupAndStartMux(MediaFormat outputFormat)
        {
            try
            {
                if (muxer != null)
                {
                    videoTrackIndex = muxer.AddTrack(outputFormat);

                    if (sourceAudioTrackIndex >= 0)
                    {
                        MediaFormat audioFormat = videoExtract.GetTrackFormat(sourceAudioTrackIndex);
                        audioTrackIndex = muxer.AddTrack(audioFormat);
                    }
                    muxer.Start();
                }
            }
            catch(Exception e)
            {
                Console.WriteLine(e.Message + System.Environment.NewLine + e.StackTrace);
            }
        }

        /// <summary>
        /// Non-blocking drain of one encoder buffer. It returns true when a buffer was handled so
        /// the caller loops again, and false when none is ready.
        /// </summary>
        private bool ProcessOutputFrame()
        {
            MediaCodec.BufferInfo info = new MediaCodec.BufferInfo();
            int outputBufferIndex = -1;

            try
            {
                // A timeout of 0 returns at once; negative results are status codes and end the
                // drain.
                outputBufferIndex = encoder.DequeueOutputBuffer(info, 0);
            }
            catch (Exception e)
            {
                Console.WriteLine("DequeueOutputBuffer threw exception: " + e.Message);
                pendingFrames--;
            }

            if (outputBufferIndex >= 0)
            {
                ByteBuffer outputBuffer = null;
                if ((int)Build.VERSION.SdkInt < 21)
                {
                    outputBuffer = outputBuffers[outputBufferIndex];
                }
                else
                {
                    outputBuffer = encoder.GetOutputBuffer(outputBufferIndex);
                }

                // adjust the ByteBuffer values to match BufferInfo
                outputBuffer.Position(info.Offset);
                outputBuffer.Limit(info.Offset + info.Size);

                // The encoder's end-of-stream flag ends the outer decode loop.
                outputDone = (info.Flags & MediaCodecBufferFlags.EndOfStream) != 0;

                if ((info.Flags & MediaCodecBufferFlags.CodecConfig) != 0)
                {
                    // The codec-config buffer is the first output, so the muxer is started from it
                    // with the encoder's actual output format. The buffer is then passed to
                    // WriteSampleData like the others.
                    SetupAndStartMux(encoder.OutputFormat);
                }
                else
                {
                    pendingFrames--;
                }

                try
                {
                    if (muxer != null)
                    {
                        muxer.WriteSampleData(videoTrackIndex, outputBuffer, info);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("WriteSampleData threw exception: " + e.Message);
                }

                try
                {
                    encoder.ReleaseOutputBuffer(outputBufferIndex, false);
                }
                catch (Exception e)
                {
                    Console.WriteLine("ReleaseOutputBuffer threw exception: " + e.Message);
                }
                
                return true;
            }

            return false;
        }

        SceneGraphObject rootObj;
        SceneGraphObject videoObj;
        SceneGraphObject videoMesh;
        Evvitec.Video.Shader videoShader;
        Vector4 RenderClearColor;
        private Matrix4 PerspectiveFieldOfViewWrite;
        private long numFrames;
        /// <summary>
        /// One mesh textured from the decoder's surface texture, drawn with the devicetexture
        /// shader, under the root object. Frames clear to opaque black and use a 45° (π/4)
        /// perspective with aspect 1 and depth range 1 to 200.
        /// </summary>
        void InitVideoGeometry()
        {
            videoShader = new Evvitec.Video.Shader("devicetexture");

            rootObj = new SceneGraphObject();

            rootObj.Position = Vector3.Zero;

            videoObj = new SceneGraphObject();

            videoMesh = new SceneGraphObject();

            var mesh = new Mesh();

            videoMesh.mesh = mesh;

            videoMesh.shader = videoShader;
            videoMesh.texture = new Texture(surfaceTextureID, DeviceTextureManager.TextureType);

            videoMesh.enabled = 1f;

            videoObj.Add(videoMesh);
            rootObj.Add(videoObj);

            RenderClearColor = new Vector4(0f, 0f, 0f, 1);

            PerspectiveFieldOfViewWrite = OpenTK.Matrix4.CreatePerspectiveFieldOfView((float)Math.PI / 4, 1, 1, 200);
        }

        public void RenderFrame(bool clearFrameBuffer = true)
        {

            // Clears colour, depth and stencil by default so no earlier frame shows through.
            if (clearFrameBuffer)
            {
                GL.ClearColor(RenderClearColor.X, RenderClearColor.Y, RenderClearColor.Z, RenderClearColor.W);
                GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit | ClearBufferMask.StencilBufferBit);
            }

            // Blending lets the logo's alpha combine with the video below it.
            GL.Enable(EnableCap.Blend);
            rootObj.Render(PerspectiveFieldOfViewWrite);
            // Finish waits for all GL work, so the frame is complete before SwapSurface hands it
            // to the encoder.
            GL.Finish();
        }

        public void SwapSurface(long presentationTimeUS)
        {
            // Decoder timestamps are microseconds and EGL expects nanoseconds: 33,366 µs becomes
            // 33,366,000 ns.
            SetPresentationTime(presentationTimeUS * 1000);
            SwapBuffers();
            pendingFrames++;
            numFrames++;
        }

        public void MakeCurrent()
        {
            // Binds the encoding surface and context to the calling thread; SetupEncoder calls it
            // on the worker thread.
            EGL14.EglMakeCurrent(eglDisplay, eglSurface, eglSurface, eglContext);
            CheckEglError("eglMakeCurrent");
        }

        public bool SwapBuffers()
        {
            bool result = EGL14.EglSwapBuffers(eglDisplay, eglSurface);
            CheckEglError("eglSwapBuffers");
            return result;
        }

        public void SetPresentationTime(long nsecs)
        {
            // Sets the timestamp the encoder receives with the next swapped frame.
            EGLExt.EglPresentationTimeANDROID(eglDisplay, eglSurface, nsecs);
            CheckEglError("eglPresentationTimeANDROID");
        }

        private void AddAudio()
        {
            // Skipped when no extractor exists or the audio track index is negative.
            if (videoExtract == null || audioTrackIndex < 0)
            {
                return;
            }

            bool sawEOS = false;

            try
            {

                // Selects the source audio track on the same extractor used for the video pass.
                videoExtract.SelectTrack(sourceAudioTrackIndex);

                // Each sample is read into a 65,536-byte buffer.
                ByteBuffer inputBuf = ByteBuffer.Allocate(64 * 1024);
                MediaCodec.BufferInfo bufferInfo = new MediaCodec.BufferInfo();

                while (!sawEOS)
                {
                    bufferInfo.Offset = 0;

                    try
                    {
                        bufferInfo.Size = videoExtract.ReadSampleData(inputBuf, 0);
                    }
                    catch(Exception e)
                    {
                        LogService.Instance.Info("Add audio error 1: " + e.Message);
                        CrashLogger.Instance.SimpleReport(e);
                    }
                    


                    // A negative size marks the end of the samples and ends the loop. Otherwise
                    // the sample is written with its time and flags and the extractor advances.
                    if (bufferInfo.Size >= 0)
                    {

                        bufferInfo.PresentationTimeUs = videoExtract.SampleTime;
                        bufferInfo.Flags = videoExtract.SampleFlags;

                        try
                        {
                            if (muxer != null)
                            {
                                muxer.WriteSampleData(audioTrackIndex, inputBuf, bufferInfo);
                            }
                            videoExtract.Advance();

                        }
                        catch(Exception e)
                        {
                            LogService.Instance.Info("Add audio error 2: " + e.Message);
                            CrashLogger.Instance.SimpleReport(e);
                        }                       
                    }
                    else
                    {
                        sawEOS = true;
                    }
                }
            }
            catch(Exception e)
            {
                LogService.Instance.Info("Add audio error 3: " + e.Message);
                CrashLogger.Instance.SimpleReport(e);
            }           
        }
    }
}
