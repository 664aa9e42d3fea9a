/*
 * Builds Song objects from documents returned by DataAccess, using CategoryManager and
 * BundleManager to resolve the song name lists, and keeps an in-memory list of owned songs guarded
 * by a lock. GetSongsOfCategory waits for categories to finish loading before looking up names.
 * SelectRandomFreeHottestSong builds on it and also offers current singles, but only once a
 * "first_song_done" local document exists; the first call creates that document.
 * UpdateMyCollection fetches purchased song documents on a worker thread, then replaces the owned
 * list under the lock. One shared static instance holds this state.
 */
using System;
using Ditty.Common;
using System.Collections.Generic;
using Couchbase.Lite;
using System.Threading.Tasks;
using System.Linq;

namespace Ditty.DataAccessLayer
{
    public class SongManager
    {
        public List<Song> MyOwnedSongs { get; private set; }

        /// <summary>
        /// Guards MyOwnedSongs in every method that changes it; C# locks are reentrant, so
        /// UpdateMyCollection can call AddSongDocumentsToMyCollection while already holding this
        /// lock.
        /// </summary>
        private object accessLock = new object();

        private SongManager()
        {
            MyOwnedSongs = new List<Song>();
        }

        private static readonly SongManager mInstance = new SongManager();

        public static SongManager Instance
        {
            get { return mInstance; }
        }

        public async Task<List<Song>> GetSongsOfCategory(string category)
        {
            var songs = new List<Song>();
            await Task.Run(async () =>
            {
                // Polls in 50 ms steps with no timeout, so if the first category load never
                // completes, the returned task never completes either.
                while(!CategoryManager.Instance.FirstTimeLoaded)
                {
                    await Task.Delay(50);
                }

                Category cGategory = CategoryManager.Instance.GetCategory(category);
                if(cGategory == null)
                {
                    // Null tells callers the category name is unknown, which differs from an empty
                    // list for a known category with no matching song documents.
                    songs = null;
                    return;
                }

                var foundResults = DataAccess.Instance.GetSongsFromList(cGategory.songNames);
                foreach (var result in foundResults)
                {
                    Song song = new Song(result);
                    songs.Add(song);
                }
            });


            return songs;
        }

        public List<Song> GetSongsOfBundle(string bundleId)
        {
            List<Song> songs = new List<Song>();

            SongBundle songBundle = BundleManager.Instance.GetSongBundleByID(bundleId);
            if(songBundle == null)
            {
                // As in GetSongsOfCategory, null means the bundle id is unknown, and callers must
                // check for it before iterating.
                return null;
            }

            var foundResults = DataAccess.Instance.GetSongsFromList(songBundle.songNames);
            foreach(var result in foundResults)
            {
                Song song = new Song(result);
                songs.Add(song);
            }

            return songs;
        }

        public async Task<Song> SelectRandomFreeHottestSong(bool showWarning = true)
        {
            var freeHottest = new List<Song>();

            var songs = await GetSongsOfCategory("Hottest");
            if(songs != null && songs.Count > 0)
            {
                foreach (var song in songs)
                {
                    if(song.Free)
                    {
                        freeHottest.Add(song);
                    }
                }
            }

            // The first call finds no local document, so it skips singles and saves the marker;
            // later calls add every single that is both valid and current.
            if(DataAccess.Instance.CbManager.DocExist("first_song_done", true))
            {
                List<SingleOfTheWeek> singles = FreeSingleManager.Instance.GetSinglesList();
                if (singles.Count > 0)
                {
                    foreach (SingleOfTheWeek _song in singles)
                    {
                        if(_song.IsValid() && _song.IsCurrent())
                        {
                            freeHottest.Add(_song);
                        }
                    }
                }
            }
            else
            {
                DataAccess.Instance.CbManager.SaveLocalDoc("first_song_done");
            }

            Song selected = null;
            if (freeHottest.Count > 0)
            {
                Random random = new Random();
                // The upper bound is exclusive, so with 3 candidates the index is 0, 1 or 2. With
                // no candidates, selected stays null.
                int index = random.Next(0, freeHottest.Count);
                selected = freeHottest[index];
            }

            return selected;
        }

        public Song GetSongByID(string id)
        {
            var doc = DataAccess.Instance.GetSongDocument(id);
            if(doc != null)
            {
                return new Song(doc);
            }
            return null;
        }

        public void AddSongToMyCollection(Song song)
        {
            lock (accessLock)
            {
                // Free songs and songs not marked owned are ignored; duplicates are detected
                // through Song's equality as used by List.Contains.
                if (song.Owned && !song.Free)
                {
                    if (!MyOwnedSongs.Contains(song))
                    {
                        MyOwnedSongs.Add(song);
                    }
                }
            }
        }

        public void AddSongDocumentsToMyCollection(List<Document> list)
        {
            lock(accessLock)
            {
                // Clearing first makes this a full replacement, so songs added earlier through
                // AddSongToMyCollection are dropped unless they also appear in the new document
                // list.
                MyOwnedSongs.Clear();
                foreach (Document document in list)
                {
                    Song song = new Song(document);
                    MyOwnedSongs.Add(song);
                }
            }
        }

        public async Task<int> UpdateMyCollection()
        {
            List<Document> list = await Task.Run(() =>
            {
                return DataAccess.Instance.GetPurchasedSongs();
            });

            lock (accessLock)
            {

                AddSongDocumentsToMyCollection(list);

                // The count is read while the lock is still held, so it matches the list this call
                // just built.
                if (MyOwnedSongs != null)
                {
                    return MyOwnedSongs.Count;
                }
            }

            return 0;
        }
    }
}
