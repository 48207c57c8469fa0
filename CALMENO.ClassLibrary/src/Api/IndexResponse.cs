/*
 * Wraps a single integer Index, which is zero when unset.
 */
#nullable enable

namespace CALMENO.ClassLibrary.Api
{
    public class IndexResponse
    {
        public int Index { get; set; }
    }
}
