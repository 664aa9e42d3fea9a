/*
 * Wraps an Android SurfaceTexture so that frames announced through OnFrameAvailable are counted,
 * and each TryUpdateTexture call latches one pending frame into the GL texture. The counters track
 * how many latched frames are ready to show and how many should be discarded.
 * SurfaceTextureManager is a lock-guarded static registry keyed by texture id. Each
 * SurfaceTextureGL registers itself on construction, and CheckUpdateTexture looks it up by id and
 * forwards to TryUpdateTexture.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Android.Graphics;
using Android.Util;
using static Ditty.Common.Locator;

namespace Ditty.Droid
{
    public static class SurfaceTextureManager
    {
        static Dictionary<int, SurfaceTextureGL> textureDictionary;

        static object dictionaryLock;

        static SurfaceTextureManager() 
        {
            dictionaryLock = new object();
            textureDictionary = new Dictionary<int, SurfaceTextureGL>();
        }

        public static void AddTexture(int textureID, SurfaceTextureGL texture) 
        {
            lock(dictionaryLock)
            {
                // TryGetTexture takes the same lock again, which is allowed because C# locks are
                // reentrant. An existing entry for the id is overwritten, so the last registration
                // wins.
                if(TryGetTexture(textureID) != null) 
                {
                    textureDictionary[textureID] = texture;
                }
                else 
                {
                    textureDictionary.Add(textureID, texture); 
                }
            }
        }

        public static void RemoveTexture(int textureID) 
        {
            lock(dictionaryLock)
            {
                textureDictionary.Remove(textureID);
            }
        }

        /// <summary>
        /// Removes the entry only when it still holds this exact instance, so an older texture
        /// cannot drop a newer one registered under the same id.
        /// </summary>
        public static void RemoveTexture(int textureID, SurfaceTextureGL texture) 
        {
            lock(dictionaryLock)
            {
                SurfaceTextureGL t = TryGetTexture(textureID);
                if(t != null)
                {
                    if(t == texture)
                    {
                        textureDictionary.Remove(textureID);
                    }
                }
            }
        }

        public static SurfaceTextureGL GetTexture(int textureID) 
        {
            SurfaceTextureGL tex;
            lock(dictionaryLock)
            {
                // The indexer throws KeyNotFoundException for an unregistered id, whereas
                // TryGetTexture returns null.
                tex = textureDictionary[textureID]; 
            }
            return tex;
        }

        private static SurfaceTextureGL TryGetTexture(int textureID)
        {
            SurfaceTextureGL tex = null;
            lock(dictionaryLock)
            {
                if(textureDictionary.ContainsKey(textureID))
                {
                    tex = textureDictionary[textureID];
                }
            }
            return tex;
        }

        /// <summary>
        /// Returns false both when no texture is registered for the id and when it has no pending
        /// frame.
        /// </summary>
        public static bool CheckUpdateTexture(int textureID)
        {
            SurfaceTextureGL surface = TryGetTexture(textureID);
            if(surface != null) 
            {
                return surface.TryUpdateTexture();
            }
            return false;
        }
    }

    //GL Surface texture class runs in own thread
    public class SurfaceTextureGL : SurfaceTexture, SurfaceTexture.IOnFrameAvailableListener
    {
        int id = 0;
        int updateCount = 0;
        /// <summary>
        /// readyCount counts latched frames that may be shown. removeCount counts pending frames
        /// still to be latched but not counted as ready.
        /// </summary>
        int readyCount;
        int removeCount;

        bool newFrame;

        Stopwatch frameTimer;
        long lastCount = 0;

        public SurfaceTextureGL(int id)
            : base(id)
        {
            this.id = id;
            updateCount = 0;
            SurfaceTextureManager.AddTexture(id, this);
            // Registration and the listener are set up here, so frames arriving after construction
            // increment updateCount.
            SetOnFrameAvailableListener(this);
            readyCount = 0;
            removeCount = 0;
            frameTimer = new Stopwatch();
            frameTimer.Start();
        }
        public int ReadyCount()
        {
            return readyCount;
        }
        public int RemoveCount()
        {
            return removeCount;
        }
        //This should be called only from the render thread or decode thread.
        //Only decode (media) thread writes to updateCount, render thread subtracts.
        //Therefore if count is 0 in one thread and a decode occurs it can only go larger.
        public bool TryUpdateTexture()
        {
            // For example, two OnFrameAvailable calls set updateCount to 2, and two calls here
            // latch both frames, leaving readyCount at 2.
            if (updateCount > 0)
            {
                try
                {
                    UpdateTexImage();
                    newFrame = true;
                }
                catch (Exception ex)
                {
                    // The failure is only logged, and the counters still advance below, so a
                    // failed latch cannot leave updateCount stuck above zero.
                    CrashLogService.Log(ex.Message + "\n" + ex.StackTrace);
                }

                updateCount--;
                if (removeCount > 0)
                {
                    removeCount--;
                }
                else
                {
                    readyCount++;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// With wait set and updateCount 3, removeCount becomes 3. The next three latches then
        /// decrement removeCount instead of raising readyCount. Without wait, pending frames are
        /// forgotten and never latched here.
        /// </summary>
        public void ClearUpdates(bool wait = false)
        {
            if(wait)
            {
                removeCount = updateCount;
            }
            else
            {
                updateCount = 0;
            }
            readyCount = 0;
        }

        //This occurs after SurfaceTexture.ReleaseTexImage which can occur via decode thread.
        public void OnFrameAvailable(SurfaceTexture surfaceTexture)
        {
            updateCount ++;
            lastCount = frameTimer.ElapsedMilliseconds;
        }
        public int Id
        {
            get
            {
                return id;
            }
        }
        /// <summary>
        /// Reading clears the flag, so it reports true at most once per batch of latches between
        /// reads.
        /// </summary>
        public bool NewFrame
        {
            get
            {
                bool f = newFrame;
                newFrame = false;
                return f;
            }
        }
    }
}
