/*
 * Round-trips strings through GZip-compressed UTF-8 byte arrays in memory, with Zip and Unzip both
 * moving data through one shared 4 KB buffered copy loop.
 */
using System.IO;
using System.IO.Compression;
using System.Text;

namespace CALMENO.RestLibrary
{
    public static class Compress
    {
        static public void CopyTo(Stream src, Stream dest)
        {
            byte[] bytes = new byte[4096];

            int cnt;

            // Read returns 0 only at end of stream, so a short read still writes just cnt bytes.
            while ((cnt = src.Read(bytes, 0, bytes.Length)) != 0)
            {
                dest.Write(bytes, 0, cnt);
            }
        }

        static public byte[] Zip(string str)
        {
            using (var msi = new MemoryStream(Encoding.UTF8.GetBytes(str)))
            using (var mso = new MemoryStream())
            {
                using (var gs = new GZipStream(mso, CompressionMode.Compress))
                {
                    CopyTo(msi, gs);
                }

                // This runs after the GZipStream is disposed, because disposing flushes the last
                // compressed block and trailer; ToArray still works on a closed MemoryStream.
                return mso.ToArray();
            }
        }

        static public string Unzip(byte[] bytes)
        {
            using (var msi = new MemoryStream(bytes))
            using (var mso = new MemoryStream())
            {
                using (var gs = new GZipStream(msi, CompressionMode.Decompress))
                {
                    CopyTo(gs, mso);
                }

                return Encoding.UTF8.GetString(mso.ToArray());
            }
        }
    }
}
