/*
 * Covers standalone helpers: polygon and distance geometry, email and phone checks, string and
 * number parsing, weekday numbers and plural words, enum texts, merging of push payloads, and JSON
 * round trips of an order request and a gift.
 */
using CALMENO.ClassLibrary;
using CALMENO.ClassLibrary.Api;
using CALMENO.ClassLibrary.Enums;
using CALMENO.ClassLibrary.Extentions;
using CALMENO.ClassLibrary.Static;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Xunit;

namespace CALMENO.Tests
{
    public class DomainTests
    {
        [Fact]
        public void PointInZonePolygonAndDistance()
        {
            // A 10 × 10 square built from corner pairs. Both outside points, one beyond an edge
            // and one below the square, must test false.
            var zone = new DeliveryZone { PolygonJSON = "[[0,0],[0,10],[10,10],[10,0]]" };
            Assert.True(Geography.PointInPolygon(new List<double> { 5, 5 }, zone.DoublePolygon));
            Assert.False(Geography.PointInPolygon(new List<double> { 15, 5 }, zone.DoublePolygon));
            Assert.False(Geography.PointInPolygon(new List<double> { 5, -1 }, zone.DoublePolygon));

            var moscow = new CitySelfAddress { Coordinate = new Coordinate { Latitude = 55.7558, Longitude = 37.6173 } };
            // Distances are in kilometres by default. 'M' divides by 1.609344 to get statute
            // miles, and 'N' multiplies those miles by 0.8684 to get nautical miles, checked to
            // six decimals. The same point gives 0.
            var km = moscow.DistanceTo(59.9343, 30.3351);
            Assert.InRange(km, 630, 640);
            Assert.Equal(km / 1.609344, moscow.DistanceTo(59.9343, 30.3351, 'M'), 6);
            Assert.Equal(km / 1.609344 * 0.8684, moscow.DistanceTo(59.9343, 30.3351, 'N'), 6);
            Assert.Equal(0, moscow.DistanceTo(55.7558, 37.6173), 6);
        }

        [Fact]
        public void ChecksAndHelpers()
        {
            Assert.True(Validator.EmailIsValid("anna.petrova@mail.example.ru"));
            // Emails with a doubled or leading dot, or with a host that has no dot, are rejected.
            // Phones must be + followed by exactly 11 digits.
            Assert.False(Validator.EmailIsValid("anna..petrova@mail.example.ru"));
            Assert.False(Validator.EmailIsValid(".anna@mail.example.ru"));
            Assert.False(Validator.EmailIsValid("anna@localhost"));
            Assert.True(Validator.PhoneIsValid("+79710000000"));
            Assert.False(Validator.PhoneIsValid("89710000000"));
            Assert.False(Validator.PhoneIsValid("+797100000001"));

            // Only a complete number parses to a long, and a partial or spaced one gives 0.
            // Str2Int likewise gives 0 for blank or mixed text. The Base64 pair round-trips
            // Cyrillic text and guillemets.
            Assert.Equal(79710000000, Tools.GetPhoneNumberFromString("+79710000000"));
            Assert.Equal(0, Tools.GetPhoneNumberFromString("+7 971"));
            Assert.Equal(42, Tools.Str2Int("42"));
            Assert.Equal(0, Tools.Str2Int("  "));
            Assert.Equal(0, Tools.Str2Int("4x2"));
            Assert.Equal("Торт «Прага»", Tools.DecodeFrom64(Tools.EncodeTo64("Торт «Прага»")));

            // A Monday gives 1 and the following Sunday gives 7. Day words take the many form for
            // 0 and 11, the singular for 1 and the few form for 4. The gold image starts at 50.
            Assert.Equal(1, CalendarStatic.EuDayOfWeek(new DateTime(2024, 3, 4)));
            Assert.Equal(7, CalendarStatic.EuDayOfWeek(new DateTime(2024, 3, 10)));
            Assert.Equal(new[] { "ДНЕЙ", "ДЕНЬ", "ДНЯ", "ДНЕЙ" }, Array.ConvertAll(new[] { 0, 1, 4, 11 }, CalendarStatic.OnOrderDaysString));
            Assert.Equal("gold_320.png", UserStaticDefinitions.GetDiscountImage(50));
            Assert.Equal("client_320.png", UserStaticDefinitions.GetDiscountImage(49));
        }

        [Fact]
        public void EnumTexts()
        {
            // A Description text is returned for selfservice, PhoneEnter reads back as its own
            // name, and an undefined value gives an empty string. GetString and GetLifeTime return
            // null where nothing is defined. The image lifetime is the same three hours CacheTests
            // uses.
            Assert.Equal("Самовывоз", Enumerations.GetEnumDescription(DeliveryType.selfservice));
            Assert.Equal("PhoneEnter", Enumerations.GetEnumDescription(AuthStateType.PhoneEnter));
            Assert.Equal(string.Empty, Enumerations.GetEnumDescription((DeliveryType)77));
            Assert.Equal("Оплата по системе быстрых платежей (QR-код СБП)", PaymentType.SBPPayment.GetString());
            Assert.Null(ActionType.Cart.GetString());
            Assert.Equal(TimeSpan.FromHours(3), CacheDefinitions.Image.GetLifeTime());
            Assert.Null(((CacheDefinitions)5).GetLifeTime());

            // AddressString appends the pickup company's label in parentheses, and appends nothing
            // for Undefined.
            var point = new CitySelfAddress { Address = "Невский 1", PickUpCompany = PickUpCompany.Ozon };
            Assert.Equal("Невский 1 (ОЗОН)", point.AddressString);
            point.PickUpCompany = PickUpCompany.Undefined;
            Assert.Equal("Невский 1", point.AddressString);
        }

        [Fact]
        public void PushDataKeepsValuesForMissingKeys()
        {
            var push = new PushData(new Dictionary<string, string> { { "PushGuid", "g1" }, { "NotificationType", "2" }, { "EntityId", "55" } });
            Assert.Equal(("g1", (NotificationType)2, "55"), (push.PushId, push.Type, push.EntityId));

            // This update has no EntityId: PushId changes to g2, but Type stays 2 and EntityId
            // stays 55. The next update carries EntityId and changes both Type and EntityId, while
            // PushId keeps g2.
            push.AddUpdateData(new Dictionary<string, string> { { "PushGuid", "g2" }, { "NotificationType", "3" } });
            Assert.Equal(("g2", (NotificationType)2, "55"), (push.PushId, push.Type, push.EntityId));

            push.AddUpdateData(new Dictionary<string, string> { { "NotificationType", "3" }, { "EntityId", "56" } });
            Assert.Equal(("g2", (NotificationType)3, "56"), (push.PushId, push.Type, push.EntityId));
        }

        [Fact]
        public void OrderRequestAndGiftRoundTripThroughJson()
        {
            var product = new Product { Id = 7, SKU = "CAKE", MainPrice = 1000, Portions = 3, RegionalStores = new List<RegionalStore>() };
            var request = new CreateOrderRequest
            {
                Delivery = new DeliveryRequest { CityId = 1, ZoneId = 2, Date = new DateTime(2024, 3, 5), IntervalId = 4 },
                CartLines = new List<CartLine> { new CartLine { Product = product, Quantity = 2 } },
                Promocode = new Promocode { Promo = "SPRING", Discount = 10 }
            };

            var json = JsonConvert.SerializeObject(request);
            var back = JsonConvert.DeserializeObject<CreateOrderRequest>(json);

            // Computed text such as PortionsString and OrderNumber must stay out of the JSON. SKU,
            // quantity, price, delivery zone and date, and promo text must survive the round trip.
            Assert.DoesNotContain("PortionsString", json);
            Assert.Equal(("CAKE", 2, 1000), (back.CartLines[0].Product.SKU, back.CartLines[0].Quantity, back.CartLines[0].Product.MainPrice));
            Assert.Equal((2, new DateTime(2024, 3, 5), "SPRING"), (back.Delivery.ZoneId, back.Delivery.Date, back.Promocode.Promo));
            Assert.DoesNotContain("OrderNumber", JsonConvert.SerializeObject(new Order { Id = 42, prefix = "SPB" }));

            var gift = new Gift { SKUs = new List<string> { "CAKE", "TART" } };
            var giftBack = JsonConvert.DeserializeObject<Gift>(JsonConvert.SerializeObject(gift));
            // SKUs round-trips unchanged, and SKUsJSON reads back as the JSON array text of the
            // same list.
            Assert.Equal("[\"CAKE\",\"TART\"]", giftBack.SKUsJSON);
            Assert.Equal(new[] { "CAKE", "TART" }, giftBack.SKUs);
        }
    }
}
