/*
 * Tests FileDownloadAndCache in a temporary directory per test, with Flurl's HttpTest answering
 * each HTTP call from a queue of canned responses and counting the calls made. The cache keeps an
 * index JSON file named from the cache name, plus one ".ca" file for each entry, named by the
 * entry Id in Guid "N" form. The tests check both kinds of file and count requests to tell a disk
 * hit from a download. WriteEarlierEntry has to run before NewCache, because the tests expect a
 * new cache to load whatever index is already on disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using CALMENO.CacheLibrary;
using CALMENO.Logging;
using Flurl.Http.Testing;
using Newtonsoft.Json;
using Xunit;

namespace CALMENO.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own directory from the
    /// field initializer, and Dispose removes it afterwards.
    /// </summary>
    public class CacheTests : IDisposable
    {
        const string url = "http://shop.test/images/7.png";
        readonly string dir = Directory.CreateTempSubdirectory("calmeno-cache-").FullName;
        /// <summary>
        /// The log goes to the temp root rather than to dir, which lets the no-storage test expect
        /// dir to stay completely empty.
        /// </summary>
        readonly Logger log = new Logger(Path.GetTempPath());

        public void Dispose() => Directory.Delete(dir, true);

        FileDownloadAndCache NewCache() => new FileDownloadAndCache("test", dir, log);

        /// <summary>
        /// This must match the "test" name passed in NewCache, since CCCache_ plus that name is the
        /// index file the tests both write and read back.
        /// </summary>
        string IndexPath => Path.Combine(dir, "CCCache_test.json");

        // Writes an index and file as an earlier run of the program would have left them.
        FileCacheEntry WriteEarlierEntry(DateTime date, string content)
        {
            // A three-hour LifeTime sets the scale for the tests: an entry one minute old is still
            // fresh, and one four hours old has expired.
            var entry = new FileCacheEntry { Id = Guid.NewGuid(), Key = url, Date = date, LifeTime = TimeSpan.FromHours(3) };
            File.WriteAllText(IndexPath, JsonConvert.SerializeObject(new[] { entry }));
            File.WriteAllText(Path.Combine(dir, entry.Id.ToString("N") + ".ca"), content);
            return entry;
        }

        [Fact]
        public async Task FirstCallDownloadsAndStoresSecondReadsTheFile()
        {
            using var http = new HttpTest();
            http.RespondWith("png-bytes");
            var cache = NewCache();

            Assert.Equal("png-bytes", Encoding.UTF8.GetString(await cache.GetImageFileBytes(url)));
            Assert.Equal("png-bytes", Encoding.UTF8.GetString(await cache.GetImageFileBytes(url)));

            http.ShouldHaveCalled(url).Times(1);
            Assert.True(File.Exists(IndexPath));
            Assert.Equal("png-bytes", File.ReadAllText(Directory.GetFiles(dir, "*.ca").Single()));
        }

        [Fact]
        public async Task AnEntryLeftByAnEarlierRunIsReadWithoutRequest()
        {
            WriteEarlierEntry(DateTime.Now.AddMinutes(-1), "from-last-run");
            using var http = new HttpTest();

            Assert.Equal("from-last-run", Encoding.UTF8.GetString(await NewCache().GetImageFileBytes(url)));
            http.ShouldNotHaveMadeACall();
        }

        [Fact]
        public async Task ExpiredEntryAndRedownloadFetchAgainAndReplaceTheFile()
        {
            var old = WriteEarlierEntry(DateTime.Now.AddHours(-4), "old");
            using var http = new HttpTest();
            // Queued responses are used in order, so the expired-entry call receives "new" and the
            // forced redownload receives "newer".
            http.RespondWith("new").RespondWith("newer");
            var cache = NewCache();

            Assert.Equal("new", Encoding.UTF8.GetString(await cache.GetImageFileBytes(url)));
            Assert.False(File.Exists(Path.Combine(dir, old.Id.ToString("N") + ".ca")));
            Assert.Equal("new", File.ReadAllText(Directory.GetFiles(dir, "*.ca").Single()));

            // redownload: true fetches again even though the entry stored just above is fresh, and
            // exactly one .ca file remains afterwards.
            Assert.Equal("newer", Encoding.UTF8.GetString(await cache.GetImageFileBytes(url, redownload: true)));
            Assert.Equal("newer", File.ReadAllText(Directory.GetFiles(dir, "*.ca").Single()));
            http.ShouldHaveCalled(url).Times(2);
        }

        [Fact]
        public async Task NothingIsStoredWithoutCacheOrWhenTheDownloadFails()
        {
            using var http = new HttpTest();
            http.RespondWith("png-bytes").RespondWith(() => throw new HttpRequestException("Connection refused"));
            var cache = NewCache();

            Assert.Equal("png-bytes", Encoding.UTF8.GetString(await cache.GetImageFileBytes(url, cache: false)));
            // The second response throws, and the call must return null instead of throwing. The
            // check that follows expects no index file and no .ca file to have been written.
            Assert.Null(await cache.GetImageFileBytes(url));

            Assert.Empty(Directory.GetFiles(dir));
        }

        [Fact]
        public async Task AnUnreadableIndexStartsEmpty()
        {
            File.WriteAllText(IndexPath, "not json");
            using var http = new HttpTest();
            http.RespondWith("png-bytes");

            Assert.Equal("png-bytes", Encoding.UTF8.GetString(await NewCache().GetImageFileBytes(url)));
            http.ShouldHaveCalled(url).Times(1);
            Assert.Equal(url, JsonConvert.DeserializeObject<FileCacheEntry[]>(File.ReadAllText(IndexPath)).Single().Key);
        }
    }
}
