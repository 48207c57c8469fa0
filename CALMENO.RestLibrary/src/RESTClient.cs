/*
 * Sends PUT, GET and POST requests to a REST service and turns every reply or exception into a
 * RESTResponse. Each method builds a new Flurl client on the base URI and sets a content or accept
 * header, an optional bearer token and an optional packed query flag. It then sends the request
 * with a 25-second timeout, logs the outcome and returns the status code, plus the reply body for
 * Get and Post. The caller-set Token and the Authfailed flag, which each completed request
 * rewrites, are the state shared between calls, and tokenset reads both.
 */
using CALMENO.ClassLibrary;
using CALMENO.Logging;
using Flurl.Http;
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace CALMENO.RestLibrary
{
    /// <summary>
    /// Each call builds a fresh FlurlClient and never throws to the caller: every failure becomes a
    /// RESTResponse with a status code.
    /// </summary>
    public class RESTClient
    {
        internal readonly string prefix = "https";
        internal readonly string restbase = "api.bakery-service.example";
        internal readonly string version = "1.3";
        /// <summary>
        /// Evaluated on every access, so the environment variable is read again each time a request
        /// is built, and when it is set it replaces the whole base URI.
        /// </summary>
        internal string resturi => Environment.GetEnvironmentVariable("CALMENO_REST_URI") ?? $"{prefix}://{restbase}/v{version}/";

        /// <summary>
        /// Replaced by every request, so it only ever holds the client of the most recent call.
        /// </summary>
        private FlurlClient _flurlClient;
        /// <summary>
        /// Write-only from outside; the methods below read it only to build the Bearer header and
        /// to decide whether Get and Post may proceed.
        /// </summary>
        public string Token { private get; set; }
        /// <summary>
        /// Written only after a reply arrives; the early Unauthorized return and every catch block
        /// leave the previous value in place.
        /// </summary>
        public bool Authfailed { get; private set; }
        private Logger log { get; set; }

        /// <summary>
        /// True only while a token is present and the last authenticated request did not return
        /// 401.
        /// </summary>
        public bool tokenset => (!string.IsNullOrEmpty(this.Token) && !this.Authfailed);

        /// <summary>
        /// Stores the logger only; Token must be assigned separately before any authenticated
        /// request can carry a header.
        /// </summary>
        public RESTClient(Logger log)
        {
            this.log = log;
        }

        /// <summary>
        /// bson changes only the Content-Type header, and the body is sent as the string given in
        /// either case.
        /// </summary>
        public async Task<RESTResponse> Put(string pathsegment, string body, bool auth, bool bson = false)
        {
            try
            {
                // AllowAnyHttpStatus keeps non-success codes from throwing, so 4xx and 5xx replies
                // reach the status checks below.
                _flurlClient = new FlurlClient(resturi).AllowAnyHttpStatus();
                // A reply slower than 25 seconds raises FlurlHttpTimeoutException, which the first
                // catch handles.
                _flurlClient.Configure(settings => settings.Timeout = TimeSpan.FromSeconds(25));
                var Request = _flurlClient.Request()
                                .AppendPathSegment(pathsegment)
                                .WithHeader("Content-Type", bson ? "application/bson" : "application/json");
                // Unlike Get and Post, Put does not return early on a missing token; an empty
                // token still sends "Bearer ".
                if (auth)
                {
                    Request = Request.WithHeader("Authorization", "Bearer " + this.Token);
                }
                var response = await Request
                                .PutStringAsync(body);
                // Requests sent without auth reset Authfailed to false, so only the latest
                // authenticated call decides it.
                Authfailed = auth && response.StatusCode == 401;
                if (Authfailed)
                {
                    log.LogError("Authentification failed");
                }
                // Only 200 counts as success in the log, so a 201 or 204 is logged as a failure,
                // although its real code is still returned.
                if (response.StatusCode == 200)
                {
                    log.LogInfo("Request OK");
                }
                else
                {
                    log.LogError($"Request failed with status code {response.StatusCode}");
                }
                // Put returns only the status code; the reply body is never read.
                return new RESTResponse()
                {
                    HttpStatusCode = (HttpStatusCode)response.StatusCode
                };
            }
            catch (FlurlHttpTimeoutException)
            {
                log.LogError("Request timed out.");
                // Timeouts, Flurl errors and any other exception all map to 500, so a caller
                // cannot tell a local failure from a real server 500 by status alone.
                return new RESTResponse()
                {
                    HttpStatusCode = HttpStatusCode.InternalServerError
                };
            }
            catch (FlurlHttpException ex)
            {
                log.LogError(ex.Message);
                return new RESTResponse()
                {
                    HttpStatusCode = HttpStatusCode.InternalServerError
                };
            }
            catch (Exception ex)
            {
                log.LogError("Smth wrong connecting server w error " + ex.Message);
                return new RESTResponse()
                {
                    HttpStatusCode = HttpStatusCode.InternalServerError
                };
            }
        }
        /// <summary>
        /// packed adds the query flag and switches on unpacking of the body, and
        /// skipauthifnotavailable lets an auth request go out anonymously when no token is set.
        /// </summary>
        public async Task<RESTResponse> Get(string pathsegment, bool auth, bool packed = false, bool skipauthifnotavailable = false)
        {
            try
            {
                // A missing token short-circuits to 401 without contacting the server, unless
                // skipauthifnotavailable allows an anonymous call.
                if (auth && string.IsNullOrEmpty(Token) && !skipauthifnotavailable)
                {
                    return new RESTResponse()
                    {
                        HttpStatusCode = HttpStatusCode.Unauthorized
                    };
                }
                // The client, timeout and headers are set up the same way as in Put.
                _flurlClient = new FlurlClient(resturi).AllowAnyHttpStatus();
                _flurlClient.Configure(settings => settings.Timeout = TimeSpan.FromSeconds(25));
                var Request = _flurlClient.Request()
                                .AppendPathSegment(pathsegment)
                                .WithHeader("Accept", "application/json");
                // The header is added only with a non-empty token, so skipauthifnotavailable
                // yields a request with no Authorization header.
                if (auth && !string.IsNullOrEmpty(Token))
                {
                    Request = Request.WithHeader("Authorization", "Bearer " + this.Token);
                }
                if (packed)
                {
                    // packed asks the server for a compressed reply, which is unpacked when
                    // building the response.
                    Request = Request.SetQueryParam("packed", "true");
                }
                // GetAsync sends no Content-Type, only the Accept header set above.
                var response = await Request.GetAsync();
                // The body is read before the status checks, so error replies are also captured in
                // ResponseData.
                string responsestring = await response.GetStringAsync();
                Authfailed = auth && response.StatusCode == 401;
                if (Authfailed)
                {
                    log.LogError("Authentification failed");
                }
                if (response.StatusCode == 200)
                {
                    log.LogInfo("Request OK");
                }
                else
                {
                    log.LogError($"Request failed with status code {response.StatusCode}");
                }
                // A packed reply arrives as a quoted string, so Substring drops the first and last
                // characters before base64 decoding; a 10-character reply yields the 8 characters
                // between. A one-character body would make Substring throw, which ends in the
                // generic catch as a 500.
                return new RESTResponse()
                {
                    HttpStatusCode = (HttpStatusCode)response.StatusCode,
                    // Only a 200 reply with a body is packed; error replies keep their own text.
                    ResponseData = packed && response.StatusCode == 200 && !string.IsNullOrEmpty(responsestring) ? Compress.Unzip(Convert.FromBase64String(responsestring.Substring(1, responsestring.Length - 2))) : responsestring
                };
            }
            catch (FlurlHttpTimeoutException)
            {
                log.LogError("Request timed out.");
                return new RESTResponse()
                {
                    HttpStatusCode = HttpStatusCode.InternalServerError
                };
            }
            catch (FlurlHttpException ex)
            {
                log.LogError(ex.Message);
                return new RESTResponse()
                {
                    HttpStatusCode = HttpStatusCode.InternalServerError
                };
            }
            catch (Exception ex)
            {
                log.LogError("Smth wrong connecting server w error " + ex.Message);
                return new RESTResponse()
                {
                    HttpStatusCode = HttpStatusCode.InternalServerError
                };
            }
        }
        /// <summary>
        /// Parameters combine as in Get and Put: auth and skipauthifnotavailable control the token
        /// check, packed the query flag and unpacking, and bson the Content-Type.
        /// </summary>
        public async Task<RESTResponse> Post(string pathsegment, string body, bool auth, bool packed = false, bool skipauthifnotavailable = false, bool bson = false)
        {
            try
            {
                // The same short-circuit as in Get: without a token and without
                // skipauthifnotavailable, no request is sent and Authfailed keeps its previous
                // value.
                if (auth && string.IsNullOrEmpty(Token) && !skipauthifnotavailable)
                {
                    return new RESTResponse()
                    {
                        HttpStatusCode = HttpStatusCode.Unauthorized
                    };
                }
                _flurlClient = new FlurlClient(resturi).AllowAnyHttpStatus();
                _flurlClient.Configure(settings => settings.Timeout = TimeSpan.FromSeconds(25));
                var Request = _flurlClient.Request()
                                .AppendPathSegment(pathsegment)
                                .WithHeader("Content-Type", bson ? "application/bson" : "application/json");
                // As in Get, the header is added only with a non-empty token.
                if (auth && !string.IsNullOrEmpty(Token))
                {
                    Request = Request.WithHeader("Authorization", "Bearer " + this.Token);
                }
                if (packed)
                {
                    Request = Request.SetQueryParam("packed", "true");
                }
                // PostStringAsync sends the body unchanged; the bson flag affects only the header
                // above.
                var response = await Request.PostStringAsync(body); 
                // As in Get and Put, a request sent with auth false resets this flag to false.
                Authfailed = auth && response.StatusCode == 401;
                if (Authfailed)
                {
                    log.LogError("Authentification failed");
                }
                if (response.StatusCode == 200)
                {
                    log.LogInfo("Request OK");
                }
                else
                {
                    log.LogError($"Request failed with status code {response.StatusCode}");
                }
                // Unlike Get, the body is read only after status logging, so an exception while
                // reading it still leaves the status already logged.
                var responsestring = await response.GetStringAsync();
                // Unlike Get, Post decodes the whole body as base64 without stripping surrounding
                // characters and without an empty check, so an empty 200 body passes an empty byte
                // array to Compress.Unzip.
                return new RESTResponse()
                {
                    HttpStatusCode = (HttpStatusCode)response.StatusCode,
                    ResponseData = packed && response.StatusCode == 200 ? Compress.Unzip(Convert.FromBase64String(responsestring)) : responsestring
                };
            }
            catch (FlurlHttpTimeoutException)
            {
                // Mapped to 500 like the other failures, so a timeout is visible only in the log.
                log.LogError("Request timed out.");
                return new RESTResponse()
                {
                    HttpStatusCode = HttpStatusCode.InternalServerError
                };
            }
            catch (FlurlHttpException ex)
            {
                log.LogError(ex.Message);
                return new RESTResponse()
                {
                    HttpStatusCode = HttpStatusCode.InternalServerError
                };
            }
            catch (Exception ex)
            {
                log.LogError("Smth wrong connecting server w error " + ex.Message);
                return new RESTResponse()
                {
                    HttpStatusCode = HttpStatusCode.InternalServerError
                };
            }            
        }
    }
}
