/*
 * Pairs an HTTP status code with the response body as a raw string.
 */
using System.Net;

namespace CALMENO.ClassLibrary
{
    public class RESTResponse
    {
        public HttpStatusCode HttpStatusCode{get;set;}
        public string ResponseData {get;set;}
    }
}
