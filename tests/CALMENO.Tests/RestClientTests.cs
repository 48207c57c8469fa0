/*
 * Drives RESTClient against Flurl's HttpTest, which catches outgoing calls and answers them from a
 * queue of canned replies, then checks the returned status and body against the recorded requests.
 * The tests cover the bearer token and Accept headers, a PUT that returns only its status, and
 * authenticated calls with no token. They also cover the Authfailed and tokenset flags after a
 * 401, base64 zipped replies, and timeouts or refused connections turned into 500.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using CALMENO.Logging;
using CALMENO.RestLibrary;
using Flurl.Http.Testing;
using Xunit;

namespace CALMENO.Tests
{
    public class RestClientTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test starts with a fresh client
        /// that already holds token t0k.
        /// </summary>
        readonly RESTClient client = new RESTClient(new Logger(Path.GetTempPath())) { Token = "t0k" };

        [Fact]
        public async Task GetSendsTokenAndAcceptAndReturnsStatusAndBody()
        {
            // While this HttpTest is alive, the client's Flurl calls get the queued replies
            // instead of reaching the network; disposing it at the end of the test ends that.
            using var http = new HttpTest();
            http.RespondWith("{\"Id\":7}");

            var response = await client.Get("products/7", auth: true);

            Assert.Equal(HttpStatusCode.OK, response.HttpStatusCode);
            Assert.Equal("{\"Id\":7}", response.ResponseData);
            http.ShouldHaveCalled("*/products/7").WithVerb(HttpMethod.Get)
                .WithHeader("Authorization", "Bearer t0k").WithHeader("Accept", "application/json");
        }

        [Fact]
        public async Task PutSendsBodyAndReturnsOnlyTheStatus()
        {
            using var http = new HttpTest();
            http.RespondWith("ignored", 201);

            var response = await client.Put("products/7", "{\"Id\":7}", auth: true);

            Assert.Equal(HttpStatusCode.Created, response.HttpStatusCode);
            // The reply carried a body, yet Put leaves ResponseData null and reports only the
            // status.
            Assert.Null(response.ResponseData);
            http.ShouldHaveCalled("*/products/7").WithVerb(HttpMethod.Put).WithRequestBody("{\"Id\":7}")
                .WithContentType("application/json").WithHeader("Authorization", "Bearer t0k");
        }

        [Fact]
        public async Task WithoutTokenAuthCallsAnswer401WithoutRequestUnlessSkipped()
        {
            using var http = new HttpTest();
            var anonymous = new RESTClient(new Logger(Path.GetTempPath()));

            // With auth requested and no token set, the client answers 401 itself, and
            // ShouldNotHaveMadeACall confirms that nothing was sent.
            Assert.Equal(HttpStatusCode.Unauthorized, (await anonymous.Get("a", auth: true)).HttpStatusCode);
            Assert.Equal(HttpStatusCode.Unauthorized, (await anonymous.Post("b", "{}", auth: true)).HttpStatusCode);
            http.ShouldNotHaveMadeACall();

            // skipauthifnotavailable sends the request anyway, without an Authorization header;
            // with no reply queued, HttpTest answers 200 with an empty body.
            Assert.Equal(HttpStatusCode.OK, (await anonymous.Get("a", auth: true, skipauthifnotavailable: true)).HttpStatusCode);
            Assert.Equal(HttpStatusCode.OK, (await anonymous.Post("b", "{}", auth: true, skipauthifnotavailable: true)).HttpStatusCode);
            http.ShouldHaveCalled("*/a").WithoutHeader("Authorization").Times(1);
            http.ShouldHaveCalled("*/b").WithoutHeader("Authorization").Times(1);
        }

        [Fact]
        public async Task A401SetsAuthfailedUntilTheNextAuthenticatedCallSucceeds()
        {
            using var http = new HttpTest();
            // Replies are used in queue order: the first call gets 401, and the second gets 200
            // with "{}".
            http.RespondWith("", 401).RespondWith("{}");
            Assert.True(client.tokenset);

            Assert.Equal(HttpStatusCode.Unauthorized, (await client.Get("me", auth: true)).HttpStatusCode);
            // The 401 sets Authfailed and clears tokenset, even though Token was set at
            // construction.
            Assert.True(client.Authfailed);
            Assert.False(client.tokenset);

            // A later successful authenticated call, here a Post, clears Authfailed and sets
            // tokenset again.
            await client.Post("me", "{}", auth: true);
            Assert.False(client.Authfailed);
            Assert.True(client.tokenset);
        }

        [Fact]
        public async Task PackedRepliesAreUnzippedGetQuotedPostBare()
        {
            // Non-ASCII text checks that zipping and unzipping keep every character intact.
            const string text = "{\"Name\":\"Торт «Наполеон»\"}";
            var packed = Convert.ToBase64String(Compress.Zip(text));
            using var http = new HttpTest();
            // Four replies for four calls, in order: the packed text inside JSON quotes, the
            // packed text bare, a 404 with an empty body, and a 400 with plain text.
            http.RespondWith("\"" + packed + "\"").RespondWith(packed).RespondWith("", 404).RespondWith("no such city", 400);

            // The GET receives its packed reply as a quoted JSON string and the POST receives it
            // bare; both must come back as the original text.
            Assert.Equal(text, (await client.Get("products/7", auth: true, packed: true)).ResponseData);
            Assert.Equal(text, (await client.Post("products/7", text, auth: true, packed: true)).ResponseData);
            // packed: true adds packed=true to the query string of both calls.
            http.ShouldHaveCalled("*/products/7").WithQueryParam("packed", "true").Times(2);

            // Error replies are not packed: their status and text come back as they are.
            Assert.Equal(HttpStatusCode.NotFound, (await client.Get("products/8", auth: true, packed: true)).HttpStatusCode);
            // The 400 body is returned as plain text rather than being unzipped.
            var refused = await client.Post("cities/0", "{}", auth: true, packed: true);
            Assert.Equal((HttpStatusCode.BadRequest, "no such city"), (refused.HttpStatusCode, refused.ResponseData));
        }

        [Fact]
        public async Task TimeoutsAndRefusedConnectionsBecome500()
        {
            using var http = new HttpTest();
            Func<HttpContent> refused = () => throw new HttpRequestException("Connection refused");
            // The four calls below take these in order, timeout, refused, timeout, refused, and
            // each must end as a 500 result rather than an exception.
            http.SimulateTimeout().RespondWith(refused).SimulateTimeout().RespondWith(refused);

            Assert.Equal(HttpStatusCode.InternalServerError, (await client.Get("a", auth: true)).HttpStatusCode);
            Assert.Equal(HttpStatusCode.InternalServerError, (await client.Post("a", "{}", auth: true)).HttpStatusCode);
            Assert.Equal(HttpStatusCode.InternalServerError, (await client.Put("a", "{}", auth: true)).HttpStatusCode);
            // An unauthenticated call is mapped to 500 in the same way.
            Assert.Equal(HttpStatusCode.InternalServerError, (await client.Get("a", auth: false)).HttpStatusCode);
        }
    }
}
