/*
 * Pairs an integer result code with an optional message.
 */
#nullable enable

namespace CALMENO.ClassLibrary.Api
{
    public class OperationResultResponse
    {
        public int ResultCode { get; set; }

        public string? Message { get; set; }
    }
}
