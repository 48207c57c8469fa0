/*
 * Checks how CityDelivery chooses delivery dates, rules, intervals, zones and costs. Rule builds a
 * rule with one day's notice and two intervals listed out of hour order. Week gives each weekday
 * from 1 to 7 that rule, except an optional closed weekday, which gets a null rule. Zone adds
 * three cost tiers listed out of Sum order, and Courier makes the first zone the main zone with a
 * six-day horizon. Closed builds an exclusion entry that carries no rule of its own.
 */
using CALMENO.ClassLibrary;
using CALMENO.ClassLibrary.Enums;
using CALMENO.ClassLibrary.Static;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace CALMENO.Tests
{
    /// <summary>
    /// Cut-off hours are 24 and 0 throughout, so no outcome depends on the time of day.
    /// </summary>
    public class DeliveryTests
    {
        static Interval Slot(int start, int end, params Interval[] inner) =>
            new Interval { StartHour = start, EndHour = end, InternalIntervals = inner.ToList() };

        static DeliveryRule Rule(string name) => new DeliveryRule
        {
            Name = name,
            OrderBeforeDays = 1,
            OrderBeforeMaxHour = 24,
            WorkingHour = 24,
            AddDaysInWH = 1,
            AddDaysOutWH = 2,
            IntervalGroup = new IntervalGroup { Intervals = new List<Interval> { Slot(15, 18), Slot(9, 12) } }
        };

        /// <summary>
        /// Weekday 1 is Monday and 7 is Sunday, matching what CalendarStatic.EuDayOfWeek returns;
        /// the default of 0 closes no day.
        /// </summary>
        static List<DeliveryWkDay> Week(string name, int closedWkDay = 0) =>
            Enumerable.Range(1, 7).Select(d => new DeliveryWkDay { WkDay = d, DeliveryRule = d == closedWkDay ? null : Rule(name) }).ToList();

        static List<DeliveryExclutionDate> Closed(DateTime date) => new List<DeliveryExclutionDate>
        {
            new DeliveryExclutionDate { ExcludedDates = new List<ExcludedDate> { new ExcludedDate { Date = date } } }
        };

        /// <summary>
        /// The tiers run from Sum to Cost: from 500, delivery costs 300; from 1000, it costs 150;
        /// from 3000, it is free. The lookup tests treat 500 as the minimum order, so 200 falls 300
        /// short.
        /// </summary>
        static DeliveryZone Zone(int id, string name, int closedWkDay = 0) => new DeliveryZone
        {
            Id = id,
            DeliveryWkDays = Week(name, closedWkDay),
            DeliveryExclutionDates = new List<DeliveryExclutionDate>(),
            PaymentGroup = new PaymentGroup { Name = name },
            DeliveryСosts = new List<DeliveryCost>
            {
                new DeliveryCost { Sum = 3000, Cost = 0 },
                new DeliveryCost { Sum = 500, Cost = 300 },
                new DeliveryCost { Sum = 1000, Cost = 150 },
            }
        };

        static CityDelivery Courier(params DeliveryZone[] zones) => new CityDelivery
        {
            MaxDays = 6,
            MainZoneAddr = zones[0].Id,
            TextMinSum = "Не хватает",
            DeliveryZones = zones.ToList(),
            CitySelfAddresses = new List<CitySelfAddress>()
        };

        [Fact]
        public void DeliveryDatesSkipClosedWeekdayAndExcludedDate()
        {
            var today = DateTime.Today;
            // This closes the weekday two days ahead and, separately, the single date three days
            // ahead.
            var zone = Zone(1, "main", CalendarStatic.EuDayOfWeek(today.AddDays(2)));
            zone.DeliveryExclutionDates = Closed(today.AddDays(3));
            var city = Courier(zone);

            Assert.Equal(1, city.DaysToAdd(null, null));
            Assert.False(city.DateAvailable(today, 1));
            Assert.False(city.DateAvailable(today.AddDays(2), 1));
            Assert.True(city.DateAvailable(today.AddDays(1), 1));
            // Day offset 0 is inside the one-day notice, 2 is the closed weekday, 3 is the
            // excluded date and 7 lies beyond MaxDays 6, which leaves 1, 4, 5 and 6. getexcluded
            // lists only 2 and 3, and the arguments 1 and 4 start the list at day 4.
            Assert.Equal(new[] { 1, 4, 5, 6 }, city.GetDeliveryDates(null, null).Select(d => (d - today).Days));
            Assert.Equal(new[] { 2, 3 }, city.GetDeliveryDates(null, null, getexcluded: true).Select(d => (d - today).Days));
            Assert.Equal(new[] { 4, 5, 6 }, city.GetDeliveryDates(1, 4).Select(d => (d - today).Days));
        }

        [Fact]
        public void DeliveryRuleComesFromWeekdayExclusionPickupPointOrZoneById()
        {
            var tomorrow = DateTime.Today.AddDays(1);
            var zone = Zone(1, "weekday");
            // Day +1 is closed outright. The holiday exclusion on day +2 carries its own rule,
            // which replaces the weekday rule.
            zone.DeliveryExclutionDates = Closed(tomorrow.AddDays(1));
            zone.DeliveryExclutionDates.Add(new DeliveryExclutionDate
            {
                DeliveryRule = Rule("holiday"),
                ExcludedDates = new List<ExcludedDate> { new ExcludedDate { Date = tomorrow.AddDays(2) } }
            });
            var city = Courier(zone, Zone(2, "second"));

            Assert.Equal("weekday", city.GetDeliveryRule(tomorrow, null).Name);
            Assert.Null(city.GetDeliveryRule(tomorrow.AddDays(1), null));
            Assert.Equal("holiday", city.GetDeliveryRule(tomorrow.AddDays(2), 1).Name);
            // Without MultiZoneDelivery the zone id is ignored and the main zone answers. With it,
            // zone 2 answers for itself, and an unknown zone 3 gives null.
            Assert.Equal("weekday", city.GetDeliveryRule(tomorrow, 2).Name);

            city.MultiZoneDelivery = true;
            Assert.Equal("second", city.GetDeliveryRule(tomorrow, 2).Name);
            Assert.Null(city.GetDeliveryRule(tomorrow, 3));

            var point = new CitySelfAddress
            {
                Id = 7,
                DeliveryWkDays = Week("pickup"),
                DeliveryExclutionDates = new List<DeliveryExclutionDate>()
            };
            point.DeliveryWkDays.ForEach(d => d.DeliveryRuleCurrentDay = Rule("pickup today"));
            // SelfDelivery looks up the pickup point whose Id equals MainZoneAddr. For today its
            // DeliveryRuleCurrentDay is used instead of the weekday rule.
            var pickup = new CityDelivery { SelfDelivery = true, MainZoneAddr = 7, CitySelfAddresses = new List<CitySelfAddress> { point } };
            Assert.Equal("pickup", pickup.GetDeliveryRule(tomorrow, null).Name);
            Assert.Equal("pickup today", pickup.GetDeliveryRule(DateTime.Today, null).Name);
        }

        [Fact]
        public void IntervalsAreSortedWithInternalOnesAfterTheirParent()
        {
            var rule = Rule("r");
            rule.IntervalGroup.Intervals = new List<Interval>
            {
                Slot(15, 18),
                new Interval { StartHour = 19, EndHour = 21, IntervalBeforeHours = 1000, InternalIntervals = new List<Interval>() },
                Slot(9, 12, Slot(10, 11), Slot(9, 10)),
            };

            // Tomorrow's list is sorted by start hour, with each interval's inner intervals sorted
            // and placed right after it. The 19–21 interval needs 1000 hours' notice, so it is
            // left out.
            var intervals = rule.GetIntervalsByOrdered(DateTime.Today.AddDays(1));

            Assert.Equal(new[] { "09:00 - 12:00", "09:00 - 10:00", "10:00 - 11:00", "15:00 - 18:00" }, intervals.Select(i => i.Name));
            // Today, with the minutes check off, an interval from hour 0 stays offered; with it
            // on, it has started already at any hour.
            rule.IntervalGroup.Intervals = new List<Interval> { Slot(0, 2) };
            rule.MininunMinBeforeInterval = 60;
            Assert.Single(rule.GetIntervalsByOrdered(DateTime.Today));
            rule.CheckMininunMins = true;
            Assert.Empty(rule.GetIntervalsByOrdered(DateTime.Today));

            // Name adds the end minutes and, when a cost is set, the cost in parentheses.
            Assert.Equal("09:00 - 12:30 (150Р)", new Interval { StartHour = 9, EndHour = 12, EndMunute = 30, IntervalCost = 150 }.Name);
        }

        [Fact]
        public void WorkDaysStringJoinsRunsOfDays()
        {
            var zone = Zone(1, "z");
            // Seven days that all have a rule read as a single every-day word. Runs of consecutive
            // days join with a dash and lone days stand apart, so days 1–3 plus day 5 (day 4 has a
            // null rule) give the first list. Dropping day 4 and adding day 7 appends a lone
            // seventh day.
            Assert.Equal("Ежедневно", zone.GetWorkDaysString);

            zone.DeliveryWkDays = Week("z", 4).Take(5).ToList();
            Assert.Equal("ПН-СР,ПТ", zone.GetWorkDaysString);

            zone.DeliveryWkDays.RemoveAt(3);
            zone.DeliveryWkDays.Add(new DeliveryWkDay { WkDay = 7, DeliveryRule = Rule("z") });
            Assert.Equal("ПН-СР,ПТ,ВС", zone.GetWorkDaysString);
        }

        [Fact]
        public void DeliveryCostFollowsTiersAndPromo()
        {
            var city = Courier(Zone(1, "main"));
            var promo = new Promocode { FreeDelivery = true, FreeDeliverySum = 1000 };

            // Without the cost override, the free-delivery promocode changes nothing: 1500 pays
            // the 1000 tier's 150 and free delivery still needs 3000. So 2200 is 800 short, 3500
            // needs nothing more and 200 needs 2800.
            Assert.Equal(150, city.SelectedCostByPromo(1500, null, promo).Cost);
            Assert.Equal(3000, city.FreeMinSumByPromocode(null, promo));
            Assert.Equal(800, city.SumForFreeByPromo(2200, null, promo));
            Assert.Equal(0, city.SumForFreeByPromo(3500, null, null));
            Assert.Equal(2800, city.SumForFreeByPromo(200, null, null));

            city.DeliveryСostsPromoOverride = true;
            // With the override, the promocode's FreeDeliverySum of 1000 becomes the free
            // threshold. 1500 pays 0 and 1200 needs nothing more, but 900 still falls into the 500
            // tier and pays 300.
            Assert.Equal(0, city.SelectedCostByPromo(1500, null, promo).Cost);
            Assert.Equal(300, city.SelectedCostByPromo(900, null, promo).Cost);
            Assert.Equal(1000, city.FreeMinSumByPromocode(null, promo));
            Assert.Equal(0, city.SumForFreeByPromo(1200, null, promo));
        }

        [Fact]
        public void MinimumSumAndZoneLookups()
        {
            var city = Courier(Zone(1, "main"), Zone(2, "second"));

            // The 300 is the lowest tier Sum of 500 minus 200, and ExcludedText puts TextMinSum
            // before that figure. An unknown zone 3 is never included.
            Assert.Equal(300, city.SumDiff(200, null));
            Assert.Equal(0, city.SumDiff(700, 1));
            Assert.Equal("Не хватает 300", city.ExcludedText(200, null));
            Assert.False(city.IsIncluded(200, null));
            Assert.True(city.IsIncluded(600, 2));
            Assert.False(city.IsIncluded(600, 3));
            Assert.Equal("main", city.GetPaymentGroup(null).Name);
            Assert.Equal("second", city.GetPaymentGroup(2).Name);

            // Type precedence shown here: express over plain delivery, self-service over express,
            // and city Id 9999 over both as digital delivery.
            Assert.Equal(DeliveryType.delivery, city.DeliveryType);
            city.ExpressDelivery = true;
            Assert.Equal(DeliveryType.expressdelivery, city.DeliveryType);
            Assert.True(city.IsIncluded(600, null));
            city.SelfDelivery = true;
            Assert.Equal(DeliveryType.selfservice, city.DeliveryType);
            city.Id = 9999;
            Assert.Equal(DeliveryType.digitaldelivery, city.DeliveryType);
        }
    }
}
