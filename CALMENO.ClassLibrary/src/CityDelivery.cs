/*
 * Holds one city's delivery or pickup settings and answers when and at what cost an order can be
 * delivered to a zone or picked up at an address. A null zone argument falls back to MainZoneAddr
 * everywhere. GetDeliveryRule chooses the rule for a date, with excluded dates taking precedence
 * over weekday rules. DateAvailable checks one date against that rule and the current clock hour,
 * and DaysToAdd and GetDeliveryDates scan forward with DateAvailable up to MaxDays. The cost
 * methods pick the DeliveryCost tier with the largest Sum not above the cart sum, and a promocode
 * can replace it with a zero-cost tier.
 */
using CALMENO.ClassLibrary.Enums;
using CALMENO.ClassLibrary.Extentions;
using CALMENO.ClassLibrary.Static;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;



namespace CALMENO.ClassLibrary
{
    public class CityDelivery
    {
        public int Id { get; set; }

        [DisplayName("Название")]
        public string Name { get; set; }

        /// <summary>
        /// Самовывоз
        /// </summary>
        [DisplayName("Самовывоз")]
		public bool SelfDelivery { get; set; }

        /// <summary>
        /// Экспресс доставка
        /// </summary>
        [DisplayName("Экспресс доставка")]
		public bool ExpressDelivery { get; set; }

        /// <summary>
        /// Префикс номера заказа
        /// </summary>
        [DisplayName("Префикс заказа")]
        public string OrderPrefix { get; set; }

        [DisplayName("Префикс как суффикс")]
        public bool PrefixAsSuffix { get; set; }

        [DisplayName("Только информативно")]
        public bool PrefixInfoOnly { get; set; }

        [DisplayName("Мультизонность")]
        public bool MultiZoneDelivery { get; set; }

        [DisplayName("Отображать вопрос о выходе из основной зоны")]
		public bool ShowQuestionForOutZone { get; set; }

        [DisplayName("Вопрос выхода из основной зоны")]
        public string QuestionForOutZoine { get; set; }

        /// <summary>
        /// Стоимость доставки если зона не найдена
        /// </summary>
        [DisplayName("Цена доставки по-умолчанию")]
        public DeliveryCost DefaultCost { get; set; }

        [DisplayName("Подсказка")]
		public string Hint { get; set; }

        [DisplayName("Id основной зоны/адреса")]
        public int MainZoneAddr { get; set; }

        [DisplayName("Id дефолтной зоны")]
        public int DefaultDeliveryZoneId { get; set; }

        [DisplayName("Текст если сумма меньше минимальной")]
        public string TextMinSum { get; set; }

        /// <summary>
        /// Максимальное количество дней из будущего, доступных для бронирования
        /// </summary>
        [DisplayName("Максимальные дни для бронирования")]
        public int MaxDays { get; set; }

        [DisplayName("Cтоимость доставки может изменена промокодом")]
        public bool DeliveryСostsPromoOverride { get; set; }
        /// <summary>
        /// Зоны доставки
        /// </summary>
        [DisplayName("Зоны")]
        public List<DeliveryZone> DeliveryZones { get; set; }

        /// <summary>
        /// Адреса самовывоза
        /// </summary>
        [DisplayName("Адреса самовывоза")]
        public List<CitySelfAddress> CitySelfAddresses { get; set; }

        /// <summary>
        /// The Id value 9999 is checked first, so it overrides both flags; SelfDelivery in turn
        /// wins over ExpressDelivery.
        /// </summary>
        public DeliveryType DeliveryType
        {
            get
            {
                if(Id == 9999)
                return DeliveryType.digitaldelivery;
                else if (SelfDelivery)
                    return DeliveryType.selfservice;
                else if(ExpressDelivery)
                    return DeliveryType.expressdelivery;
                else
                    return DeliveryType.delivery;
            }
        }

        /// <summary>
        /// Returns null when no zone or address is found, when no exclusion or weekday entry
        /// matches, or when the matching entry has no DeliveryRule. A matching exclusion with no
        /// rule closes the date, and weekdays are not consulted.
        /// </summary>
        public DeliveryRule GetDeliveryRule(DateTime Date, int? ZoneAddr)
        {
            // Exclusions are matched on month and day only, so an excluded date applies in every
            // year.
            var Month = Date.Month;
            var Day = Date.Day;
            var DayofWeek = CalendarStatic.EuDayOfWeek(Date);
            DeliveryRule deliveryRule = null;
            // Filling ZoneAddr here means the later ZoneAddr.Value calls and the recursive call
            // always have a value.
            if (ZoneAddr==null)
            {
                ZoneAddr = MainZoneAddr;
            }
            if (SelfDelivery)
            {
                CitySelfAddress curZone;
                // ZoneAddr is used only in multi-zone mode; otherwise the first pickup address is
                // taken whatever ZoneAddr says.
                if(MultiZoneDelivery)
                {
                    curZone = CitySelfAddresses.Where(a => a.Id == ZoneAddr.Value).FirstOrDefault();
                }
                else
                {
                    curZone = CitySelfAddresses.FirstOrDefault();
                }
                if (curZone!=null)
                {
                    if (curZone.DeliveryExclutionDates.Where(dex => dex.ExcludedDates.Where(d => d.Date.Month == Month && d.Date.Day == Day).Count() > 0).Count() > 0)
                    {
                        // This repeats the query from the condition above, and the first matching
                        // exclusion wins.
                        var curExclDate = curZone.DeliveryExclutionDates.Where(dex => dex.ExcludedDates.Where(d => d.Date.Month == Month && d.Date.Day == Day).Count() > 0).FirstOrDefault();
                        if (curExclDate != null && curExclDate.DeliveryRule != null)
                        {
                            bool endPrev = false;
                            // This only applies to tomorrow. The recursive call asks for today's
                            // rule, and that call cannot recurse again because today is never
                            // tomorrow. The cut-off is WorkingHourNextDay, or WorkingHour when
                            // WorkingHourNextDay is 0. For example, WorkingHour 18 and
                            // WorkingHourNextDay 0 at 19:00 set endPrev, so tomorrow uses the
                            // current-date rule.
                            if (curZone.EndofPreviousAsCurrent)
                            {
                                if (Date == DateTime.Today.AddDays(1))
                                {
                                    var prevRule = GetDeliveryRule(Date.AddDays(-1), ZoneAddr);
                                    if (prevRule != null)
                                    {
                                        if (DateTime.Now.Hour >= (prevRule.WorkingHourNextDay == 0 ? prevRule.WorkingHour : prevRule.WorkingHourNextDay))
                                        {
                                            endPrev = true;
                                        }
                                    }
                                    else if (curExclDate.DeliveryRule.OrderBeforeMaxHour < DateTime.Now.Hour)
                                    {
                                        endPrev = true;
                                    }
                                }
                            }
                            
                            // The current-date variant serves today, or tomorrow once today's
                            // cut-off has passed. If that variant is null, the regular rule is
                            // used.
                            if ((Date == DateTime.Today || endPrev) && curExclDate.DeliveryRuleCurrentDate != null)
                            {
                                deliveryRule = curExclDate.DeliveryRuleCurrentDate;
                            }
                            else
                            {
                                deliveryRule = curExclDate.DeliveryRule;
                            }
                        }
                        else
                        {
                            deliveryRule = null;
                        }
                    }
                    else
                    {
                        // The weekday branch mirrors the exclusion branch above, using
                        // DeliveryRuleCurrentDay as its current-day variant.
                        var curDelWkDay = curZone.DeliveryWkDays.Where(dwk => dwk.WkDay == DayofWeek).FirstOrDefault();
                        if (curDelWkDay != null && curDelWkDay.DeliveryRule != null)
                        {
                            bool endPrev = false;
                            if (curZone.EndofPreviousAsCurrent)
                            {
                                if (Date == DateTime.Today.AddDays(1))
                                {
                                    var prevRule = GetDeliveryRule(Date.AddDays(-1), ZoneAddr);
                                    if (prevRule != null)
                                    {
                                        if (DateTime.Now.Hour >= (prevRule.WorkingHourNextDay == 0 ? prevRule.WorkingHour : prevRule.WorkingHourNextDay))
                                        {
                                            endPrev = true;
                                        }
                                    }
                                    else if (curDelWkDay.DeliveryRule.OrderBeforeMaxHour < DateTime.Now.Hour)
                                    {
                                        endPrev = true;
                                    }
                                }
                            }

                            if ((Date == DateTime.Today || endPrev) && curDelWkDay.DeliveryRuleCurrentDay != null)
                            {
                                deliveryRule = curDelWkDay.DeliveryRuleCurrentDay;
                            }
                            else
                            {
                                deliveryRule = curDelWkDay.DeliveryRule;
                            }
                        }
                        else
                        {
                            deliveryRule = null;
                        }
                    }
                }
            }
            else
            {
                // Courier zones use the same exclusion-then-weekday order but have no current-day
                // variant and no end-of-previous-day logic.
                DeliveryZone curZone;
                if(MultiZoneDelivery)
                {
                    curZone = DeliveryZones.Where(z=>z.Id == ZoneAddr.Value).FirstOrDefault();
                }
                else
                {
                    curZone = DeliveryZones.FirstOrDefault();
                }
                if (curZone != null)
                {
                    if (curZone.DeliveryExclutionDates.Where(dex => dex.ExcludedDates.Where(d => d.Date.Month == Month && d.Date.Day == Day).Count() > 0).Count() > 0)
                    {
                        var curExclDate = curZone.DeliveryExclutionDates.Where(dex => dex.ExcludedDates.Where(d => d.Date.Month == Month && d.Date.Day == Day).Count() > 0).FirstOrDefault();
                        if (curExclDate != null && curExclDate.DeliveryRule != null)
                        {
                            deliveryRule = curExclDate.DeliveryRule;
                        }
                        else
                        {
                            deliveryRule = null;
                        }
                    }
                    else
                    {
                        var curDelWkDay = curZone.DeliveryWkDays.Where(dwk => dwk.WkDay == DayofWeek).FirstOrDefault();
                        if (curDelWkDay != null && curDelWkDay.DeliveryRule != null)
                        {
                            deliveryRule = curDelWkDay.DeliveryRule;
                        }
                        else
                        {
                            deliveryRule = null;
                        }
                    }
                }
            }
            return deliveryRule;
        }

        /// <summary>
        /// Scans offsets from DaysToAdd through MaxDays inclusive. It returns the available dates,
        /// or only the unavailable ones when getexcluded is true. For example, with MaxDays 3 and
        /// DaysToAdd 1, the offsets checked are 1, 2 and 3.
        /// </summary>
        public List<DateTime> GetDeliveryDates(int? ZoneAddr, int? Adddays, bool getexcluded = false)
        {
            if (ZoneAddr == null)
            {
                ZoneAddr = MainZoneAddr;
            }
            var dates = new List<DateTime>();
            if (Adddays == null)
                Adddays = 0;
            // DaysToAdd already skips unavailable days, so in normal mode the first date of the
            // loop is available whenever it is within MaxDays.
            Adddays = DaysToAdd(ZoneAddr, Adddays.Value);
            var today = DateTime.Today;
            for (int i = Adddays.Value; i < (MaxDays + 1); i++)
            {
                var curDate = today.AddDays(i);

                if (DateAvailable(curDate, ZoneAddr.Value))
                {
                    if(!getexcluded)
                    dates.Add(curDate);
                }
                else
                {
                    if (getexcluded)
                        dates.Add(curDate);
                }
            }
            return dates;
        }

        /// <summary>
        /// Gives the earliest day offset from today that can be ordered. It first uses today's rule
        /// and the current hour: at or after WorkingHour it takes AddDaysOutWH; at or after a
        /// non-zero WorkingHourNextDay it takes 1; otherwise AddDaysInWH. With no rule for today
        /// the offset starts at 0. For example, WorkingHour 20 and WorkingHourNextDay 16 at 17:00
        /// give 1.
        /// </summary>
        public int DaysToAdd(int? ZoneAddr, int? ToOrderAddDays)
        {
            if (ZoneAddr == null)
            {
                ZoneAddr = MainZoneAddr;
            }
            int intervals = 0;
            var curRule = GetDeliveryRule(DateTime.Today, ZoneAddr);
            if (curRule != null)
            {
                var hour = DateTime.Now.Hour;
                if (hour>=curRule.WorkingHour)
                {
                    intervals = curRule.AddDaysOutWH;
                }
                else if (curRule.WorkingHourNextDay != 0 && hour >= curRule.WorkingHourNextDay)
                {
                    intervals = 1;
                }
                else
                {
                    intervals = curRule.AddDaysInWH;
                }

            }
            // A caller's minimum offset raises the result but never lowers it.
            if (ToOrderAddDays != null && ToOrderAddDays > intervals)
            {
                intervals = ToOrderAddDays.Value;
            }
            // When no date is available, this returns MaxDays + 1. IsIncluded reads any result
            // above MaxDays as no deliverable date.
            while (intervals <= MaxDays && !DateAvailable(DateTime.Today.AddDays(intervals), ZoneAddr.Value))
            {
                intervals++;
            }

            return intervals;
        }

        /// <summary>
        /// A date with no rule, or closer than OrderBeforeDays, is unavailable. Today and the day
        /// exactly OrderBeforeDays ahead get hour-based checks, and any further date is available
        /// without checking intervals.
        /// </summary>
        public bool DateAvailable(DateTime date, int ZoneAddr)
        {
            var hour = DateTime.Now.Hour;
            // Whole days between the date and today, so today is 0 and tomorrow is 1.
            var days = (date - DateTime.Today).Days;

            var curRule = GetDeliveryRule(date, ZoneAddr);
            if (curRule != null)
            {
                if (days >= curRule.OrderBeforeDays)
                {
                    if (days == 0)
                    {
                        // With days at 0, this requires AddDaysInWH to be 0 or less, the hour to
                        // be before WorkingHour, and the hour to be before WorkingHourNextDay when
                        // that is set. Today then also needs at least one interval from
                        // GetIntervalsByOrdered.
                        if (hour < curRule.WorkingHour && days >= curRule.AddDaysInWH)
                        {
                            if (curRule.WorkingHourNextDay == 0 || hour < curRule.WorkingHourNextDay)
                            {
                                return curRule.GetIntervalsByOrdered(date).Count() > 0;
                            }
                        }
                        // Otherwise today is still allowed when AddDaysOutWH is 0 or less and
                        // intervals remain.
                        return days >= curRule.AddDaysOutWH && curRule.GetIntervalsByOrdered(date).Count() > 0;
                    }
                    else if (days == curRule.OrderBeforeDays)
                    {
                        // Because days equals OrderBeforeDays, this looks up the rule of the
                        // ordering day, which is today.
                        var ruleBefore = GetDeliveryRule(date.AddDays(-curRule.OrderBeforeDays), ZoneAddr);
                        if (ruleBefore != null)
                        {
                            // For example, with ruleBefore AddDaysOutWH 2, AddDaysInWH 1 and
                            // WorkingHour 15, tomorrow fails here and passes below at 14:00 if it
                            // has intervals, but not at 16:00.
                            if (days >= ruleBefore.AddDaysOutWH)
                            {
                                return curRule.GetIntervalsByOrdered(date).Count() > 0;
                            }
                            else if (ruleBefore.AddDaysInWH == 0 && ruleBefore.WorkingHourNextDay != 0 && days == 1 && hour < ruleBefore.WorkingHour)
                            {
                                return curRule.GetIntervalsByOrdered(date).Count() > 0;
                            }
                            else
                            {
                                return ruleBefore.AddDaysInWH >= days && hour < ruleBefore.WorkingHour && curRule.GetIntervalsByOrdered(date).Count() > 0;
                            }
                        }
                        else
                        {
                            // With no rule for the ordering day, only OrderBeforeMaxHour decides,
                            // and intervals are not checked.
                            if (curRule.OrderBeforeMaxHour > hour)
                            {
                                return true;
                            }
                            return false;
                        }

                    }

                    // Dates beyond OrderBeforeDays are accepted once the rule exists.
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                return false;
            }
        }

        // Определение зоны стоимости доставки
        private DeliveryCost SelectedCost(int sum, int? ZoneId)
        {
            // Looks up the entry whose Id equals ZoneId even when MultiZoneDelivery is off. The
            // result is null when sum is below every tier. For example, with tiers of Sum 0 (Cost
            // 300) and Sum 2000 (Cost 0), a sum of 1500 gets the Sum 0 tier.
            if (ZoneId == null)
            {
                ZoneId = MainZoneAddr;
            }
            if (SelfDelivery)
            {
                return CitySelfAddresses.Where(sa => sa.Id == ZoneId)
                    .FirstOrDefault().DeliveryСosts
                    .Where(dc => dc.Sum <= sum)
                    .OrderByDescending(dc => dc.Sum)
                    .FirstOrDefault();
            }
            else
            {
                return DeliveryZones.Where(sa => sa.Id == ZoneId)
                    .FirstOrDefault().DeliveryСosts
                    .Where(dc => dc.Sum <= sum)
                    .OrderByDescending(dc => dc.Sum)
                    .FirstOrDefault();
            }
        }

        public DeliveryCost SelectedCostByPromo(int sum, int? ZoneId, Promocode promocode)
        {
            // The promo applies only when the city allows promo overrides, the promocode grants
            // FreeDelivery, and the sum reaches its FreeDeliverySum. It returns a freshly built
            // tier with Cost 0, not one from the list.
            if(DeliveryСostsPromoOverride && promocode!=null && promocode.FreeDelivery && sum>=promocode.FreeDeliverySum)
            {
                return new DeliveryCost() { Cost = 0, AddCost = false, SKU = "333", Text = "Бесплатная доставка (промокод)" };
            }
            else
            {
                return SelectedCost(sum, ZoneId);
            }
        }

        /// <summary>
        /// Returns the Sum of the first zero-cost tier in list order. It returns 0 for pickup or
        /// when the zone has no free tier.
        /// </summary>
        private int FreeMinSum(int? ZoneId)
        {
            if (ZoneId == null)
            {
                ZoneId = MainZoneAddr;
            }
            if (SelfDelivery)
                return 0;

            if (DeliveryZones.Where(sa => sa.Id == ZoneId)
                        .FirstOrDefault().DeliveryСosts.Where(dc => dc.Cost == 0).Count() > 0)
            {
                return
                    DeliveryZones.Where(sa => sa.Id == ZoneId)
                        .FirstOrDefault().DeliveryСosts.Where(dc => dc.Cost == 0)
                        .Select(dc => dc.Sum)
                        .FirstOrDefault();
            }
            else
                return 0;
        }

        public int FreeMinSumByPromocode(int? ZoneId, Promocode promocode)
        {
            var minsum = FreeMinSum(ZoneId);
            // The promocode threshold replaces the zone's threshold only when it is not higher.
            // For example, a zone threshold of 3000 and a promo threshold of 2000 give 2000.
            if (DeliveryСostsPromoOverride && promocode != null && promocode.FreeDelivery && minsum >= promocode.FreeDeliverySum)
            {
                return promocode.FreeDeliverySum;
            }
            else
            {
                return minsum;
            }
        }

        public int? SumForFreeByPromo(int cartsum, int? ZoneId, Promocode promocode)
        {
            if (ZoneId == null)
            {
                ZoneId = MainZoneAddr;
            }
            // A cart below every tier has no cost tier yet, and is still short of free delivery.
            var cost = SelectedCostByPromo(cartsum, ZoneId, promocode);
            // A zero-cost tier, whether listed or from a promo, means nothing more is needed.
            if (cost == null || cost.Cost > 0)
            {
                // Pickup reports 0 even when its tier has a positive cost.
                if (SelfDelivery)
                    return 0;

                // For example, a threshold of 3000 and a cart of 2200 give 800.
                return FreeMinSumByPromocode(ZoneId, promocode) - cartsum;
            }
            return 0;
        }

        public string ExcludedText(int sum, int? ZoneId)
        {
            // The shortfall from SumDiff is appended after a space. A shortfall of 0 still appends
            // "0".
            return TextMinSum + " " + SumDiff(sum, ZoneId);
        }

        /// <summary>
        /// Returns how far the sum falls short of the smallest tier Sum, clamped at 0. For example,
        /// a minimum of 1000 and a sum of 700 give 300.
        /// </summary>
        public int SumDiff(int sum, int? ZoneId)
        {
            var diff = 0;
            if (ZoneId == null)
            {
                ZoneId = MainZoneAddr;
            }
            if (SelfDelivery)
            {
                diff = CitySelfAddresses.Where(sa => sa.Id == ZoneId)
                    .FirstOrDefault().DeliveryСosts
                    .Min(dc => dc.Sum) - sum;
            }
            
            else
            {
                diff = DeliveryZones.Where(sa => sa.Id == ZoneId)
                    .FirstOrDefault().DeliveryСosts
                    .Min(dc => dc.Sum) - sum;
            }

            if (diff <= 0) { return 0; } else { return diff; }
        }

        /// <summary>
        /// The order qualifies when the zone or address exists and at least one tier Sum is at or
        /// below the cart Sum.
        /// </summary>
        public bool IsIncluded(int Sum, int? ZoneId)
        {
            if (ZoneId == null)
            {
                ZoneId = MainZoneAddr;
            }
            if (SelfDelivery)
            {
                var curAddr = CitySelfAddresses.Where(sa => sa.Id == ZoneId).FirstOrDefault();
                return curAddr != null && curAddr.DeliveryСosts.Any(dc => dc.Sum <= Sum);
            }
            else
            {
                // Express delivery also needs an available date within MaxDays, and that date must
                // be today or tomorrow.
                if (ExpressDelivery)
                {
                    if (DaysToAdd(ZoneId, null) > MaxDays)
                    {
                        return false;
                    }
                    else
                    {
                        if (!DateAvailable(DateTime.Today, ZoneId.Value))
                        {
                            if (!DateAvailable(DateTime.Today.AddDays(1), ZoneId.Value))
                            {
                                return false;
                            }
                        }
                    }
                }
                var curZone = DeliveryZones.Where(sa => sa.Id == ZoneId).FirstOrDefault();
                return curZone != null && curZone.DeliveryСosts.Any(dc => dc.Sum <= Sum);
            }
        }

        /// <summary>
        /// The address or zone is found by Id regardless of MultiZoneDelivery.
        /// </summary>
        public PaymentGroup GetPaymentGroup(int? ZoneId)
        {
            if (ZoneId == null)
            {
                ZoneId = MainZoneAddr;
            }
            if (SelfDelivery)
                return CitySelfAddresses.Where(sa => sa.Id == ZoneId).FirstOrDefault().PaymentGroup;
            else
                return DeliveryZones.Where(sa => sa.Id == ZoneId).FirstOrDefault().PaymentGroup;
        }
    }
}
