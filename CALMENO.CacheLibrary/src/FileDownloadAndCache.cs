/*
 * Downloads files by URL and keeps them in a cache directory, tracked by a JSON index of
 * FileCacheEntry records named after the cache guid. The constructor loads that index into memory,
 * and GetImageFileBytes either serves a fresh cached copy or evicts a stale one and downloads
 * again through DowloadFile with nested retries. A successful download is written with
 * SaveFileAsync, added to the in-memory list, and the whole list is rewritten to the index file.
 * The file helpers log and swallow their own errors, returning null or false so the caller can
 * fall back to downloading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using CALMENO.Logging;
using Flurl.Http;
using Newtonsoft.Json;
using CALMENO.ClassLibrary.Extentions;
using CALMENO.ClassLibrary.Enums;
using System.Text;

namespace CALMENO.CacheLibrary
{
    public  class FileDownloadAndCache
    {
        /// <summary>
        /// Marks the index file name; the recovery path in GetImageFileBytes deletes files whose
        /// path contains it.
        /// </summary>
        const string _prefix = "CCCache_";
        internal string _cacheGuid { get; set; }
        internal string _cacheDir { get; set; }
        /// <summary>
        /// In-memory index shared by every method; it is written to disk only when a new download
        /// is cached.
        /// </summary>
        internal List<FileCacheEntry> _entrys { get; set; }
        internal Logger _logger { get; set; }
        internal string _dbfilepath
        {
            get
            {
                return Path.Combine(_cacheDir,_prefix + _cacheGuid + ".json");
            }
        }

        /// <summary>
        /// Loads the index if it exists. Any failure, including ReadFile returning null or JSON
        /// that yields null, lands in the catch and starts from an empty list; null records in the
        /// array are dropped.
        /// </summary>
        public FileDownloadAndCache(string guid, string dir, Logger logger)
        {
            _cacheDir = dir;
            _cacheGuid = guid;
            _logger = logger;

            if (File.Exists(_dbfilepath))
            {
                try
                {
                    _entrys = JsonConvert.DeserializeObject<IEnumerable<FileCacheEntry>>(Encoding.UTF8.GetString(ReadFile(_dbfilepath))).Where(fce=> fce!=null).ToList();
                }
                catch(Exception e)
                {
                    _logger.LogError("Cant read cache db " + e.Message + " " + e.StackTrace);
                    _entrys = new List<FileCacheEntry>();
                }
                
            }
            else
            {
                _logger.LogInfo("Crated new cache db");
                _entrys = new List<FileCacheEntry>();
            }
        }


        /// <summary>
        /// Returns the bytes for url, or null or empty when every download attempt fails. With
        /// cache false the index is neither read nor updated; redownload evicts an existing entry
        /// even when it is still fresh.
        /// </summary>
        public async Task<byte[]> GetImageFileBytes(string url, bool cache = true, bool withretry = false, bool redownload = false)
        {
            //if in cache 
            try
            {
                if (cache && _entrys.Any(e => e.Key == url))
                {
                    FileCacheEntry cacheentry = _entrys.FirstOrDefault(e => e.Key == url);
                    // A fresh entry is served from disk; an unreadable cached file falls through
                    // to eviction like an expired one. With duplicate keys only the first match is
                    // used.
                    if (!redownload && DateTime.Now - cacheentry.Date < cacheentry.LifeTime)
                    {
                        //read and return
                        var cachedbytes = await ReadFileAsync(cacheentry.FileName);
                        if (cachedbytes != null)
                        {
                            return cachedbytes;
                        }
                    }
                    //delete file
                    if (File.Exists(CachedFilePath(cacheentry.FileName)))
                    {
                        try
                        {
                            File.Delete(CachedFilePath(cacheentry.FileName));
                        }
                        catch(Exception ex)
                        {
                            _logger.LogError("Cant delete file " + cacheentry.FileName + " " + ex.Message + " " + ex.StackTrace);
                        }
                        
                    }

                    // The removal stays in memory until a later cached download rewrites the
                    // index.
                    _entrys.Remove(cacheentry);
                }
            }
            catch(Exception e)
            {
                // Any error while checking the cache drops the whole in-memory index and deletes
                // files whose path contains the prefix, such as the index file.
                _logger.LogError("Something wrong with cache db w messaege " + e.Message + " " + e.StackTrace + " trying to clear");
                //try to erase previos db
                _entrys = new List<FileCacheEntry>();
                try
                {
                    string[] files = Directory.GetFiles(_cacheDir).Where(f => f.Contains(_prefix)).ToArray();
                    foreach (string file in files)
                    {
                        File.Delete(file);
                    }
                    _logger.LogInfo("Cache cleared");
                }
                catch
                {
                    _logger.LogError("Cache clear error " + e.Message + " " + e.StackTrace);
                }
            }
            

            //if not in cache or expired
            //dowload from url
            //save to cache
            //save to db
            //return

            var retrycount = (withretry ? 3 : 1);
            var cached = false;
            byte[] bytes = null;
            int counter = 0;

            // The entry is dated before the download starts; LifeTime falls back to one minute
            // when the definition gives none.
            FileCacheEntry entry = new FileCacheEntry()
            {
                Date = DateTime.Now,
                Id = Guid.NewGuid(),
                Key = url,
                LifeTime = CacheDefinitions.Image.GetLifeTime() ?? TimeSpan.FromMinutes(1)
            };

            // Each round calls DowloadFile, which itself tries up to three times 500 ms apart, so
            // with withretry true a URL that always fails is requested 3 × 3 = 9 times, with a
            // 1000 ms pause after each empty round. The loop ends at the first non-empty result.
            while ((bytes == null || bytes.Length == 0) && counter<retrycount)
            {
                bytes = await DowloadFile(url);
                if (bytes != null && bytes.Length != 0 & cache)
                { 
                   cached = await SaveFileAsync(entry.FileName, bytes);
                }
                else
                {
                    if(retrycount!=counter)
                    {
                        await Task.Delay(1000);
                    }
                }
                counter++;

            }

            // The entry joins the index only after its bytes were written; SaveFile logs its own
            // write errors, so this catch covers serialization.
            if(cached)
            {
                _entrys.Add(entry);
                try
                {
                    SaveFile(_dbfilepath, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(_entrys.Where(fce => fce != null))));
                }
                catch(Exception e)
                {
                    _logger.LogError("Cant save cache db file " + e.Message + " " + e.StackTrace);
                }
                
            }
            

            return bytes;
        }



        /// <summary>
        /// AllowAnyHttpStatus keeps error status codes from throwing, so only timeouts and
        /// transport failures reach the catch; the timeout is 7 seconds. Returns null after three
        /// failed tries.
        /// </summary>
        internal async Task<byte[]> DowloadFile(string url)
        {

            int trycounter = 0;
            while(trycounter<3)
            {
                try
                {
                    return await url.AllowAnyHttpStatus().WithTimeout(7).GetBytesAsync();
                }
                catch(Exception e)
                {
                    _logger.LogInfo($"File download from url {url} error on retry {trycounter} w {e.Message} {e.StackTrace}");
                    await Task.Delay(500);
                    trycounter++;
                }
            }

            return null;
        }


        /// <summary>
        /// Synchronous read used for the index at construction; returns null on any failure after
        /// logging.
        /// </summary>
        internal byte[] ReadFile(string filename)
        {
            try
            {
                return System.IO.File.ReadAllBytes(CachedFilePath(filename));
            }
            catch(Exception e)
            {
                _logger.LogError("Cant sync read file " + filename + " " + e.Message + " " + e.StackTrace);
            }

            return null;
        }

        /// <summary>
        /// Writes the whole file, replacing any existing one; failures are logged and not rethrown.
        /// </summary>
        internal void SaveFile(string filename, byte[] bytes)
        {
            try
            {
                System.IO.File.WriteAllBytes(CachedFilePath(filename), bytes);
            }
            catch(Exception e)
            {
                _logger.LogError("Save file " + filename + " error " + e.Message + " " + e.StackTrace);
            }
        }

        /// <summary>
        /// Sizes the buffer from the stream length and returns null on any failure, which
        /// GetImageFileBytes treats as a cache miss.
        /// </summary>
        internal async Task<byte[]> ReadFileAsync(string filename)
        {
            byte[] result;
            try
            {
                using (FileStream SourceStream = File.Open(CachedFilePath(filename), FileMode.Open))
                {
                    result = new byte[SourceStream.Length];
                    await SourceStream.ReadAsync(result, 0, (int)SourceStream.Length);
                }
                return result;
            }
            catch(Exception e)
            {
                _logger.LogError("Cant async read file " + filename + " " + e.Message + " " + e.StackTrace);
            }

            return null;
        }

        /// <summary>
        /// FileMode.Create truncates an existing file and FileShare.None blocks other access while
        /// writing; returns true only when the write completed.
        /// </summary>
        internal async Task<bool> SaveFileAsync(string filename, byte[] bytes)
        {
            try
            {
                if(File.Exists(filename))
                {
                    File.Delete(filename);
                }
                using (FileStream sourceStream = new FileStream(CachedFilePath(filename),
                    FileMode.Create, FileAccess.Write, FileShare.None,
                    bufferSize: 16384, useAsync: true))
                {
                    await sourceStream.WriteAsync(bytes, 0, bytes.Length);
                };
                return true;
            }
            catch(Exception e)
            {
                _logger.LogError("Save file " + filename + " error " + e.Message + " " + e.StackTrace);
            }

            return false;
        }

        /// <summary>
        /// Path.Combine returns filename unchanged when it is already rooted, so callers can pass
        /// the full index path as well as a bare cache file name.
        /// </summary>
        internal string CachedFilePath(string filename)
        {
            return Path.Combine(_cacheDir, filename);
        }
    }
}
