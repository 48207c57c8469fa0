// The four CALMENO libraries as the app uses them, against the server that CALMENO_REST_URI
// names (stubs/BakeryApi here) with the token in BAKERYAPI_TOKEN. Log and cache go to a folder
// under the temp directory, so a second run finds the cache of the first.
using CALMENO.CacheLibrary;
using CALMENO.ClassLibrary;
using CALMENO.Logging;
using CALMENO.RestLibrary;
using Newtonsoft.Json;

var baseUri = Environment.GetEnvironmentVariable("CALMENO_REST_URI")
    ?? throw new InvalidOperationException("Set CALMENO_REST_URI, e.g. http://127.0.0.1:5080/v1.3/");
// The folder name is fixed rather than unique per run, and both the log and cache folders sit
// under it.
var folder = Path.Combine(Path.GetTempPath(), "CALMENO.Shop");
var logDir = Path.Combine(folder, "log");
var cacheDir = Path.Combine(folder, "cache");
// Directory.CreateDirectory also creates the parent folder and does nothing if the folder already
// exists, so repeated runs do not fail here.
Directory.CreateDirectory(cacheDir);

var log = new Logger(logDir);
log.InitLogging();
Console.WriteLine($"Log: {logDir}");

// The same value is used as the city's Id and as the StoreId of the first regional store, which
// ties that store's quantity and prices to this city.
const int cityId = 1;
// Page is built from baseUri, so the cache download further down goes to the same server that
// received the PUTs.
var product = new Product
{
    Id = 7, Name = "Торт Наполеон", SKU = "N-700", MainPrice = 1200, MainSalePrice = 1100,
    Page = baseUri + "products/7",
    RegionalStores = new List<RegionalStore>
    {
        new RegionalStore { StoreId = cityId, Quantity = 35, MainPrice = 1250, SalePrice = 1150 },
        new RegionalStore { StoreId = 2, Quantity = 4 },
    },
};
// One DeliveryRule instance is shared by every weekday that has a rule; changing it changes all
// six days at once.
var rule = new DeliveryRule
{
    Name = "Будни", OrderBeforeDays = 1, OrderBeforeMaxHour = 18, WorkingHour = 18, AddDaysInWH = 1, AddDaysOutWH = 2,
    IntervalGroup = new IntervalGroup
    {
        Intervals = new List<Interval>
        {
            new Interval { TZ = 1, StartHour = 10, EndHour = 14, InternalIntervals = new List<Interval>() },
            new Interval { TZ = 2, StartHour = 18, EndHour = 22, IntervalCost = 150, InternalIntervals = new List<Interval>() },
        },
    },
};
// MainZoneAddr is set to 10, the Id of the only zone in DeliveryZones.
var city = new CityDelivery
{
    Id = cityId, Name = "Москва", MainZoneAddr = 10, MaxDays = 7,
    DeliveryZones = new List<DeliveryZone>
    {
        new DeliveryZone
        {
            Id = 10, Name = "В пределах МКАД",
            // Monday to Saturday; Sunday (7) has no rule, so no delivery.
            DeliveryWkDays = Enumerable.Range(1, 7).Select(d => new DeliveryWkDay { WkDay = d, DeliveryRule = d < 7 ? rule : null }).ToList(),
            DeliveryExclutionDates = new List<DeliveryExclutionDate>(),
            DeliveryСosts = new List<DeliveryCost>
            {
                new DeliveryCost { Sum = 1000, Cost = 300 },
                new DeliveryCost { Sum = 5000, Cost = 0 },
            },
        },
    },
};

// If BAKERYAPI_TOKEN is unset, Token is null.
var client = new RESTClient(log) { Token = Environment.GetEnvironmentVariable("BAKERYAPI_TOKEN") };
// The status code is printed but not checked, so a refused PUT does not stop the run.
Console.WriteLine($"PUT products/7: {(int)(await client.Put("products/7", JsonConvert.SerializeObject(product), auth: true)).HttpStatusCode}");
Console.WriteLine($"PUT cities/{cityId}/delivery: {(int)(await client.Put($"cities/{cityId}/delivery", JsonConvert.SerializeObject(city), auth: true)).HttpStatusCode}");
// Both objects are read back with packed set, so the values printed below come from the server's
// copies, not from the local ones.
var productReply = await client.Get("products/7", auth: true, packed: true);
var cityReply = await client.Get($"cities/{cityId}/delivery", auth: true, packed: true);
Console.WriteLine($"GET packed: {(int)productReply.HttpStatusCode}, {(int)cityReply.HttpStatusCode}");
// This reassignment replaces the locally built product and city with the deserialized replies.
product = JsonConvert.DeserializeObject<Product>(productReply.ResponseData);
city = JsonConvert.DeserializeObject<CityDelivery>(cityReply.ResponseData);

Console.WriteLine($"{product.Name} in {city.Name}: {product.GetResultPriceForCityID(cityId, 0)} (was {product.GetMainPriceForCityID(cityId, 0)}), stock: {product.GetQuantityStringForCityID(cityId)}");
var eclair = new Product { Id = 8, Name = "Эклер", SKU = "E-800", MainPrice = 150, RegionalStores = new List<RegionalStore>() };
// The eclair has no regional stores, while the first product has one for this city.
var rows = new List<CartLine> { new CartLine { Product = product, Quantity = 2 }, new CartLine { Product = eclair, Quantity = 3 } };
// The whole rows list is passed to each row, and the cart total is the sum of each row's result.
var sum = rows.Sum(r => r.GetRowResultSum(cityId, null, null, 0, rows));
Console.WriteLine($"Cart: 2 x {product.Name} + 3 x {eclair.Name} = {sum}");
Console.WriteLine($"Delivery for {sum}: {city.SelectedCostByPromo(sum, null, null).Cost}, {city.SumForFreeByPromo(sum, null, null)} more for free delivery");
// Take(3) stops after the first three dates that GetDeliveryDates yields.
foreach (var date in city.GetDeliveryDates(null, null).Take(3))
{
    var day = new DateIntervals { Date = date, Intervals = city.GetDeliveryRule(date, null).GetIntervalsByOrdered(date) };
    Console.WriteLine($"  {day.DateString}: {string.Join(", ", day.Intervals.Select(i => i.Name))}");
}

var cache = new FileDownloadAndCache("shop", cacheDir, log);
Console.WriteLine($"Cache: {cacheDir}");
// The same URL is fetched twice, and afterwards the files matching *.ca in the cache folder are
// counted.
Console.WriteLine($"  {product.Page}: {(await cache.GetImageFileBytes(product.Page)).Length} bytes, again {(await cache.GetImageFileBytes(product.Page)).Length} bytes, {Directory.GetFiles(cacheDir, "*.ca").Length} file(s) in the cache");

// The stub refuses a request with 401 when its Authorization header is present but does not match
// the expected bearer token.
var stranger = new RESTClient(log) { Token = "wrong-token" };
var refused = await stranger.Get("products/7", auth: true);
// Authfailed is read from the client that made the refused request, not from the first client.
Console.WriteLine($"GET with a wrong token: {(int)refused.HttpStatusCode}, Authfailed: {stranger.Authfailed}");
