using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Ditty.Common;
using Ditty.Common.OpenGL;
using Ditty.Interfaces;
using Ditty.SAL.Giphy.Objects;
using Ditty.SAL.Social;
using Ditty.ServiceAccessLayer.Mux.DataObjects;
using Evvitec.Video;
using GalaSoft.MvvmLight;
using OpenTK;
using TweenEngine;
using Stitcher = Ditty.VideoStitcher.VideoStitcher;
using DeviceTextureManager = Ditty_Droid.DeviceTextureManager;

namespace Ditty.ViewModel
{
    /// <summary>
    /// Drives the Evvitec engine on the GL view: the song render (the sung words with their timing),
    /// the scene of the words animated for the mood of the song, the GIF clips picked for the words and
    /// the clips the user stitches on the song; plays, pauses and seeks the timeline frame by frame, and the
    /// clip under its time through the video service, drawn under the words.
    /// The renderer of the view calls InitFunction/ResetFunction when its surface changes, then
    /// GLTasks, UpdateFunction and DrawFunction for each frame.
    /// </summary>
    public class OpenGLViewModel : ViewModelBase
    {
        #region Properties

        /// <summary>
        /// The filter overlays the share screen offers.
        /// </summary>
        public static List<FEOType> FEOList { get; set; } = Enum.GetNames(typeof(LutNames))
            .Select(name => new FEOType { Name = System.Text.RegularExpressions.Regex.Replace(name.Substring("Lut".Length), "\\B[A-Z]", " $0") })
            .ToList();

        private int feoIndex;
        public int FEOIndex
        {
            get { return feoIndex; }
            set { Set(ref feoIndex, value); }
        }

        private bool enableFilter;
        public bool EnableFilter
        {
            get { return enableFilter; }
            set { Set(ref enableFilter, value); }
        }

        private DittyVideoState currentState = DittyVideoState.Lyric;
        public DittyVideoState CurrentState
        {
            get { return currentState; }
            set { Set(ref currentState, value); }
        }

        private bool rebuildSong;
        public bool RebuildSong
        {
            get { return rebuildSong; }
            set { Set(ref rebuildSong, value); }
        }

        public Stitcher VideoStitcher { get; } = new Stitcher();

        /// <summary>
        /// Work to run once on the GL thread before the next frame.
        /// </summary>
        public Action<Rectangle> GLTasks { get; set; }

        public Action<Rectangle> InitFunction { get; private set; }
        public Action<Rectangle> ResetFunction { get; private set; }
        public Action<Rectangle> UpdateFunction { get; private set; }
        public Action<Rectangle> DrawFunction { get; private set; }

        /// <summary>
        /// The render of the song: the words and the length (ms).
        /// </summary>
        public Timing SongData { get; private set; }

        public List<DittyWord> DittyWords { get; private set; }

        /// <summary>
        /// The GIF clips of the words: file, start and length on the song (ms).
        /// </summary>
        public List<Giphy.VideoEntry> GifEntries { get; private set; } = new List<Giphy.VideoEntry>();

        public bool IsPlaying { get; private set; }

        /// <summary>
        /// Time of the song (ms) the timeline is at.
        /// </summary>
        public double CurrentTime
        {
            get { return timeline == null ? 0 : timeline.GetCurrentTime() * 1000.0; }
        }

        public event EventHandler SongFinished;

        #endregion

        private const string DefaultSearchTerm = "music";
        private const string EvvitecSearchTerm = "ditty";

        private Giphy giphy;
        private Timeline timeline;
        private SceneGraphObject scene;
        private Mood mood;
        private Fonts fonts;
        private WordAnimations wordAnimations;
        private Matrix4 projection = Matrix4.Identity;
        private readonly Stopwatch frameWatch = new Stopwatch();
        private bool sceneDirty;
        private LutNames? lutName;
        // the unit square over the whole frame (at MAX_Z the frame is one unit high), under the words
        private readonly SceneGraphObject clipFrame = new SceneGraphObject { mesh = new Mesh(), Position = new Vector3(-0.5f, -0.5f, SceneGraphObject.MAX_Z) };
        private Texture imageTexture;
        private object playingClip;

        public OpenGLViewModel()
        {
            InitFunction = bounds =>
            {
                OpenGLShaders.Init();
                SetViewport(bounds);
                sceneDirty = true;
            };
            ResetFunction = bounds =>
            {
                SetViewport(bounds);
            };
            UpdateFunction = bounds =>
            {
                if (sceneDirty)
                {
                    BuildScene();
                }
                Advance();
            };
            DrawFunction = bounds =>
            {
                UseFilter(EnableFilter ? (LutNames)FEOIndex : LutNames.LutDefault);
                DrawClip();
                scene?.Render(projection);
            };
        }

        /// <summary>
        /// The colour look-up table that the engine's Lut shaders draw through (on the GL thread): the chosen filter's, or none's.
        /// </summary>
        private void UseFilter(LutNames name)
        {
            if (lutName == name)
            {
                return;
            }
            Shader.Lut?.Release();
            Shader.Lut = new Texture();
            Shader.Lut.LoadTexture(ServiceManager.Instance.ResourceRoot + "/luts/" + name + ".png");
            lutName = name;
        }

        #region Song

        /// <summary>
        /// Renders the song for the text and builds the Ditty: the words, their GIF clips and the scene.
        /// </summary>
        public async Task<bool> BuildSong(string text, Song song, string category)
        {
            Stop();
            SongData = null;
            DittyWords = null;
            GifEntries = new List<Giphy.VideoEntry>();
            VideoStitcher.Clear();

            Timing render;
            try
            {
                render = await SocialService.Instance.RenderSong(text, song?.DatabaseId);
            }
            catch (Exception ex)
            {
                Locator.CrashLogService.Report(ex);
                return false;
            }

            if (render?.Words == null || render.Words.Count == 0)
            {
                return false;
            }

            SongData = render;
            DittyWords = render.Words.Select(w => new DittyWord(w)).ToList();
            VideoStitcher.TotalTime = render.Duration;
            CurrentState = DittyVideoState.Lyric;

            await PickGifs(text, category);

            sceneDirty = true;
            return true;
        }

        /// <summary>
        /// Picks GIF clips for the words (again: other clips for the same words).
        /// </summary>
        public async Task<bool> PickGifs(string text, string category)
        {
            if (DittyWords == null)
            {
                return false;
            }

            if (giphy == null)
            {
                Giphy.ResetCache();
                giphy = new Giphy(DefaultGiphyParams());
            }

            List<Giphy.VideoEntry> entries = null;
            // the engine waits on its searches and downloads: it builds off the UI thread
            bool built = await Task.Run(() => giphy.Build(text, DittyWords, category ?? string.Empty, DefaultSearchTerm, EvvitecSearchTerm, SongData.Duration, result => entries = result));
            if (built && entries != null)
            {
                GifEntries = entries;
                CurrentState = DittyVideoState.Giphy;
            }
            return built;
        }

        private static GiphyParams DefaultGiphyParams()
        {
            return new GiphyParams
            {
                ApiKey = "ditty",
                DefaultRating = "pg-13",
                UrlWhiteList = new Dictionary<string, bool>(),
                UrlBlackList = new Dictionary<string, bool>(),
                RejectList = new Dictionary<string, bool>(),
                ReplacementDictionary = new Dictionary<string, string>(),
                DefaultSearchTermList = new Dictionary<string, bool>(),
                PartOfSpeechWhiteList = new Dictionary<string, bool> { { "nn", true }, { "nns", true }, { "nnp", true }, { "vb", true }, { "jj", true } },
                PhraseList2 = new Dictionary<string, string>(),
                PhraseList3 = new Dictionary<string, string>(),
                MinGoodResults = 1,
                MaxClipCount = 12,
                MinClipLength = 500,
                SearchOffset = 0,
                SearchLimit = 25
            };
        }

        #endregion

        #region Scene

        private void SetViewport(Rectangle bounds)
        {
            float aspect = bounds.Height == 0 ? 1f : (float)bounds.Width / bounds.Height;
            projection = Matrix4.CreatePerspectiveFieldOfView(MathHelper.PiOver4, aspect, 0.1f, 100f);
        }

        /// <summary>
        /// Builds the scene of the words animated for the mood of the song on a new timeline.
        /// </summary>
        private void BuildScene()
        {
            sceneDirty = false;
            if (DittyWords == null || DittyWords.Count == 0)
            {
                return;
            }

            try
            {
                fonts?.Dispose();
                timeline?.Kill();

                timeline = Timeline.CreateParallel();
                scene = new SceneGraphObject();
                var wordsParent = new SceneGraphObject();
                scene.Add(wordsParent);

                // the same render animates the same way each time it is built (preview and export alike)
                Toolbox.Seed((SongData.Guid ?? string.Empty).Aggregate(17L, (hash, c) => hash * 31 + c));
                mood = new Mood(DittySession.Instance.CategoryChosen ?? "default");
                fonts = new Fonts(mood, "en");
                wordAnimations = new WordAnimations(mood, fonts, wordsParent, DittyWords, timeline, false);

                timeline.Start();
                if (!IsPlaying)
                {
                    timeline.Pause();
                }
            }
            catch (Exception ex)
            {
                Locator.CrashLogService.Report(ex);
            }
        }

        private void Advance()
        {
            if (!IsPlaying || timeline == null)
            {
                frameWatch.Restart();
                return;
            }

            float delta = (float)frameWatch.Elapsed.TotalSeconds;
            frameWatch.Restart();
            timeline.Update(delta);

            if (SongData != null && CurrentTime >= SongData.Duration)
            {
                Stop();
                SongFinished?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                PlayClipAt(CurrentTime, false);
            }
        }

        /// <summary>
        /// Plays the clip under a time of the song (ms) through the video service, from that time's place in it to its end:
        /// the clip the user placed there, or else (state Giphy) the GIF clip of the words. The export waits for the last one to stop.
        /// </summary>
        private void PlayClipAt(double time, bool wait)
        {
            var clip = VideoStitcher.ClipAt(time);
            var gif = CurrentState == DittyVideoState.Giphy ? GifEntries.FirstOrDefault(e => time >= e.startTime && time < e.startTime + e.duration) : null;
            var videoService = Locator.VideoService;
            var playing = (object)clip ?? gif;
            if (playingClip == playing)
            {
                return;
            }
            videoService.Stop(wait).Wait();
            if (videoService.IsPlaying())
            {
                return;
            }

            playingClip = playing;
            imageTexture?.Release();
            imageTexture = null;
            var source = VideoStitcher.GetSource(clip);
            if (source != null && source.IsImage)
            {
                imageTexture = new Texture();
                imageTexture.LoadTexture(source.FilePath);
            }
            else if (source != null)
            {
                videoService.PlayAt(source.FilePath, timeline, source.SourceStart + (int)(time - clip.startTime), (int)(clip.endTime - time));
            }
            else if (gif != null)
            {
                videoService.PlayAt(gif.filepath, timeline, (int)(time - gif.startTime), (int)(gif.startTime + gif.duration - time));
            }
        }

        private void StopClip()
        {
            playingClip = null;
            Locator.VideoService.Stop();
        }

        /// <summary>
        /// Draws the clip that plays over the whole frame, under the words (through the chosen filter): its image, or the
        /// video texture once the video service has decoded a frame into it.
        /// </summary>
        private void DrawClip()
        {
            ServiceManager.Instance.OpenGLService.CheckUpdateTexture(DeviceTextureManager.VideoTextureID);
            var frame = imageTexture ?? (Locator.VideoService.PlayIsReady() ? new Texture(DeviceTextureManager.VideoTextureID, DeviceTextureManager.TextureType) : null);
            if (frame != null)
            {
                clipFrame.texture = frame;
                clipFrame.shader = EnableFilter ? OpenGLShaders.TextureLut : OpenGLShaders.Texture;
                clipFrame.Render(projection);
            }
        }

        #endregion

        #region Playback

        public void Play()
        {
            if (SongData == null)
            {
                return;
            }

            if (timeline == null)
            {
                BuildScene();
            }

            if (SongData != null && CurrentTime >= SongData.Duration)
            {
                Seek(0);
            }

            frameWatch.Restart();
            timeline?.Resume();
            IsPlaying = true;
        }

        public void Pause()
        {
            timeline?.Pause();
            IsPlaying = false;
            StopClip();
        }

        public void Stop()
        {
            Pause();
            timeline?.Seek(0);
        }

        /// <summary>
        /// Moves the Ditty to a time of the song (ms).
        /// </summary>
        public void Seek(double time)
        {
            timeline?.Seek((float)(time / 1000.0));
            StopClip();
        }

        /// <summary>
        /// Runs the song frame by frame (30 a second) through its clips and the scene without waiting for the clock: used by the export.
        /// </summary>
        public int RenderAllFrames(Action<double> frame)
        {
            if (SongData == null)
            {
                return 0;
            }

            if (timeline == null)
            {
                BuildScene();
            }

            int frames = (int)Math.Ceiling(SongData.Duration / 1000.0 * 30.0);
            for (int i = 0; i <= frames; i++)
            {
                double time = Math.Min(i * 1000.0 / 30.0, SongData.Duration);
                timeline?.Seek((float)(time / 1000.0));
                PlayClipAt(time, true);
                DrawClip();
                scene?.Render(projection);
                frame?.Invoke(time);
            }
            Seek(0);
            return frames;
        }

        /// <summary>
        /// Writes the Ditty through the encoder to a video file of the song's length; answers its path (null if it failed).
        /// </summary>
        public async Task<string> ExportVideo(Action<float> progress)
        {
            if (SongData == null)
            {
                return null;
            }

            var videoService = Locator.VideoService;
            string path = Path.Combine(videoService.GetVideoPath(), "ditty_" + SongData.Guid + ".mp4");
            string opened = videoService.OpenForWrite(path, string.Empty, false);
            if (string.IsNullOrEmpty(opened))
            {
                return null;
            }

            await Task.Run(() =>
            {
                videoService.BindWriteSurface(true);
                RenderAllFrames(time =>
                {
                    videoService.SwapWriteSurface();
                    progress?.Invoke((float)(time / SongData.Duration));
                });
                videoService.UnbindWriteSurface(true);
            });
            videoService.CloseWrite();

            VideoFilePath = File.Exists(path) ? path : null;
            return VideoFilePath;
        }

        /// <summary>
        /// The file of the last Ditty written.
        /// </summary>
        public string VideoFilePath { get; private set; }

        #endregion
    }
}
