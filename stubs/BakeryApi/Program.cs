// Stands in for the shop's API server (https://api.bakery-service.example/v1.3/) so that
// RESTClient can be run on this machine: a store of bodies under paths, kept in memory.
using System.Collections.Concurrent;
using System.IO.Compression;

var builder = WebApplication.CreateBuilder(args);
var token = builder.Configuration["token"] ?? builder.Configuration["BAKERYAPI_TOKEN"]
    ?? throw new InvalidOperationException("Give the token with BAKERYAPI_TOKEN or --token.");
var app = builder.Build();
var store = new ConcurrentDictionary<string, (byte[] Body, string ContentType)>();

// A header that is present but wrong is refused; a request without one is served.
app.Use(async (context, next) =>
{
    var auth = context.Request.Headers.Authorization;
    if (auth.Count > 0 && auth.ToString() != "Bearer " + token)
    {
        context.Response.StatusCode = 401;
        return;
    }
    await next();
});

app.MapPut("/v1.3/{**path}", async (string path, HttpRequest request) =>
{
    await Save(path, request);
    return Results.Ok();
});

// packed replies are what RESTClient unpacks: Post takes the bare base64 text, Get strips the
// quotes of a JSON string first.
app.MapPost("/v1.3/{**path}", async (string path, HttpRequest request, bool? packed) =>
{
    var entry = await Save(path, request);
    return packed == true ? Results.Text(Pack(entry.Body), "text/plain") : Results.Bytes(entry.Body, entry.ContentType);
});

app.MapGet("/v1.3/{**path}", (string path, bool? packed) =>
{
    if (!store.TryGetValue(path, out var entry))
        return Results.NotFound();
    return packed == true ? Results.Text("\"" + Pack(entry.Body) + "\"", "application/json") : Results.Bytes(entry.Body, entry.ContentType);
});

app.Run();

async Task<(byte[] Body, string ContentType)> Save(string path, HttpRequest request)
{
    using var body = new MemoryStream();
    await request.Body.CopyToAsync(body);
    return store[path] = (body.ToArray(), request.ContentType ?? "application/octet-stream");
}

// The client sends UTF-8 text, so zipping the stored bytes is zipping that text.
static string Pack(byte[] bytes)
{
    using var packed = new MemoryStream();
    using (var gzip = new GZipStream(packed, CompressionMode.Compress))
        gzip.Write(bytes);
    return Convert.ToBase64String(packed.ToArray());
}
