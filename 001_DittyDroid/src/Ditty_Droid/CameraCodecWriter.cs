/*
 * Encodes camera frames into an H.264 mp4. Open sets up the encoder with an input surface and
 * starts a muxer on the given file. Each RenderSurface call renders one frame and pulls whatever
 * output the encoder has ready. FinishRender signals the end of input and drains until the end
 * flag. Close stops and releases everything and answers the file size in bytes. The calls go in
 * that order, and RenderSurface and FinishRender do nothing once Close has nulled the encoder.
 * Timestamps come from the frame count, not the clock, so each rendered frame counts as 1/30 s.
 */
using System;
using System.IO;
using Android.Hardware;
using Android.Media;
using Android.Views;
using Ditty.Droid;
using Evvitec.Video;
using Java.Nio;
using OpenTK;

namespace Ditty_Droid
{
    /// <summary>
    /// Records the camera: each frame drawn on the recording surface goes through the H.264 encoder
    /// into an mp4 muxer; Close answers the size of the file written.
    /// </summary>
    public class CameraCodecWriter
    {
        const int FrameRate = 30;
        const int BitRate = 4000000;

        MediaCodec encoder;
        MediaMuxer muxer;
        Surface inputSurface;
        MediaCodec.BufferInfo bufferInfo;
        int trackIndex = -1;
        bool muxerStarted;
        long frameCount;
        string filePath;

        public CameraCodecWriter()
        {
        }

        public string Open(Camera camera, SurfaceTextureGL cameraTexture, string filename)
        {
            filePath = filename;
            bufferInfo = new MediaCodec.BufferInfo();

            // The frame is square, CameraReader.mHeight (720) pixels on each side; the encoder
            // takes its input from a surface, hence the surface color format.
            var format = MediaFormat.CreateVideoFormat(MediaFormat.MimetypeVideoAvc, (int)CameraReader.mHeight, (int)CameraReader.mHeight);
            format.SetInteger(MediaFormat.KeyColorFormat, (int)MediaCodecCapabilities.Formatsurface);
            format.SetInteger(MediaFormat.KeyBitRate, BitRate);
            format.SetInteger(MediaFormat.KeyFrameRate, FrameRate);
            // One key frame each second.
            format.SetInteger(MediaFormat.KeyIFrameInterval, 1);

            encoder = MediaCodec.CreateEncoderByType(MediaFormat.MimetypeVideoAvc);
            encoder.Configure(format, null, null, MediaCodecConfigFlags.Encode);
            inputSurface = encoder.CreateInputSurface();
            encoder.Start();

            muxer = new MediaMuxer(filename, MuxerOutputType.Mpeg4);
            trackIndex = muxer.AddTrack(encoder.OutputFormat);
            muxer.Start();
            muxerStarted = true;
            frameCount = 0;

            return filename;
        }

        /// <summary>
        /// Draws the camera object into the recording surface and drains the encoder.
        /// </summary>
        public void RenderSurface(SceneGraphObject cameraObject, Matrix4 perspectiveMatrix)
        {
            if (encoder == null)
            {
                return;
            }

            cameraObject?.Render(perspectiveMatrix);
            // Counted before Drain, which stamps the samples it writes from this count.
            frameCount++;
            Drain(false);
        }

        public void FinishRender()
        {
            if (encoder != null)
            {
                encoder.SignalEndOfInputStream();
                Drain(true);
            }
        }

        public int Close()
        {
            if (encoder != null)
            {
                encoder.Stop();
                encoder.Release();
                encoder = null;
            }
            if (muxer != null)
            {
                if (muxerStarted)
                {
                    muxer.Stop();
                }
                muxer.Release();
                muxer = null;
            }
            inputSurface?.Release();
            inputSurface = null;

            // Answers 0 when no file exists at the path.
            return File.Exists(filePath) ? (int)new FileInfo(filePath).Length : 0;
        }

        void Drain(bool endOfStream)
        {
            while (true)
            {
                // At the end of the stream it waits up to 10 ms for each buffer; while recording
                // it does not wait at all. Any negative index, including the try-again and
                // format-changed answers, ends the loop.
                int index = encoder.DequeueOutputBuffer(bufferInfo, endOfStream ? 10000 : 0);
                if (index < 0)
                {
                    break;
                }

                ByteBuffer data = encoder.GetOutputBuffer(index);
                if (data != null && bufferInfo.Size > 0)
                {
                    // Example: at frameCount 45, 45 * 1,000,000 / 30 = 1,500,000 µs, which is 1.5
                    // s.
                    bufferInfo.PresentationTimeUs = frameCount * 1000000L / FrameRate;
                    muxer.WriteSampleData(trackIndex, data, bufferInfo);
                }
                encoder.ReleaseOutputBuffer(index, false);

                if ((bufferInfo.Flags & MediaCodecBufferFlags.EndOfStream) != 0)
                {
                    break;
                }
            }
        }
    }
}
