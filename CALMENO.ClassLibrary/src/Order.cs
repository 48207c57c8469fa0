/*
 * Models a customer order with client, address, delivery, payment, sum and bonus fields and its
 * item lines. It builds the displayed order number from Id and an optional prefix. OrderDetails
 * and OrderInfo are smaller views that use the OrderStatus and DeliveryType enums. OrderItemLine
 * is one product line, and OrderPaylinks holds payment links with a status.
 */
using CALMENO.ClassLibrary.Enums;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace CALMENO.ClassLibrary
{
    public class Order
    {
        /// <summary>
        /// Creating an empty orderItems set lets OrderHasCertificates return false on a new order
        /// instead of throwing. Coordinate starts at latitude 0 and longitude 0, which cannot be
        /// told apart from a real point at 0,0.
        /// </summary>
        public Order()
        {
            orderItems = new HashSet<OrderItemLine>();
            this.Coordinate = new Coordinate() { Latitude = 0, Longitude = 0 };
        }
        [DisplayName("Id")]
        public int Id { get; set; }
        #region Общий префикс заказа
        /// <summary>
        /// The prefix settings work together: prefix text, whether it goes after the number, and
        /// whether it is shown only for information, in which case OrderNumber leaves it out.
        /// </summary>
        [DisplayName("Префикс")]
        public string prefix { get; set; }
        [DisplayName("Префикс как суффикс")]
        public bool PrefixAsSuffix { get; set; }
        [DisplayName("Только информативно")]
        public bool PrefixInfoOnly { get; set; }
        #endregion
        public int userid { get; set; }
        public string orderstatus { get; set; } 
        [DisplayName("Клиент")]
        public string clientName { get; set; }
        public string clientIP { get; set; }
        [DisplayName("E-Mail Клиента")]
        public string clientEmail { get; set; }
        /// <summary>
        /// Stored as a long, so the number is kept as digits only; leading zeros and a plus sign
        /// are not kept.
        /// </summary>
        [DisplayName("Телефон клиента")]
        public long clientPhone { get; set; }
        public DateTime clientBirthday { get; set; }
        public DateTime statuschanged { get; set; }
        public string promoCode { get; set; }
        public int discountsPercent { get; set; }
        public string paycoupon { get; set; }
        public int paycouponsum { get; set; }
        public int cityId { get; set; }
        public string address { get; set; }
        public string flatoroffice { get; set; }
        public Coordinate Coordinate { get; set; }
        public bool outofzone { get; set; }
        public bool zoneundefined { get; set; }
        public int transprotfee { get; set; }
        public string interval { get; set; }
        public int intervalId { get; set; }
        public int parentintervalId { get; set; }
        [DisplayName("Дата доставки")]
        public DateTime dateselected { get; set; }
        public int DeliveryId { get; set; }
        [DisplayName("Доставка")]
        public string Delivery { get; set; }
        public int ZoneId { get; set; }
        public bool express { get; set; }
        [DisplayName("Дата заказа")]
        public DateTime orderdate { get; set; }
        [DisplayName("Оплачен")]
        public bool payed { get; set; }
        public string payeddate { get; set; }
        public string comment { get; set; }
        public string oddneed { get; set; }
        public long extraphone { get; set; }
        public string extaname { get; set; }
        public string reserved { get; set; }
        public char clientsex { get; set; }
        public string paymenttype { get; set; }
        public int paymentid { get; set; }
        public string paymenturi { get; set; }
        /// <summary>
        /// All money amounts on the order are ints, so fractions of the currency unit are not
        /// represented.
        /// </summary>
        public int subsum { get; set; }

        [DisplayName("Сумма")]
        public int allsum { get; set; }
        public int alldiscount { get; set; }
        public int allPromodiscount { get; set; }
        public bool operatorcallneed { get; set; }
        public bool smsneed { get; set; }
        public string city { get; set; }
        public bool sendto1c { get; set; }
        public int WPId { get; set; }
        public bool customPack { get; set; }
        public string orderFastLink { get; set; }
        public string congratulation { get; set; }
        public string courierInfo { get; set; }
        public string referer { get; set; }
        public string reflinkid { get; set; }
        public int sum1c { get; set; }

        #region Бонусы
        public int bonus_debit { get; set; }

        public int bonus_credit { get; set; }
        #endregion
        /// <summary>
        /// Must be non-null for OrderHasCertificates. The constructor fills it, but assigning null
        /// through this setter removes that guarantee.
        /// </summary>
        public virtual ICollection<OrderItemLine> orderItems { get; set; }

        /// <summary>
        /// The "/" in the format is replaced by the culture's date separator, which is a dot for
        /// ru-RU, so the output has the form dd.MM.yyyy HH:mm on a 24-hour clock. The culture is
        /// created again on each call.
        /// </summary>
        public string GetOrderDate()
        {
            CultureInfo culture = System.Globalization.CultureInfo.CreateSpecificCulture("ru-RU");
            return this.orderdate.ToString("dd/MM/yyyy HH:mm", culture);
        }

        [JsonIgnore]
        public string OrderNumberWPrefix
        {
            get
            {
                if (!String.IsNullOrWhiteSpace(this.prefix))
                {
                    if (this.PrefixAsSuffix)
                    {
                        return this.Id.ToString().PadLeft(6, '0') + this.prefix;
                    }
                    else return this.prefix + this.Id.ToString().PadLeft(6, '0');
                }
                else return this.Id.ToString().PadLeft(6, '0');
            }

        }

        [JsonIgnore]
        public string OrderNumber
        {
            get
            {
                if (PrefixInfoOnly)
                {
                    return Id.ToString().PadLeft(6, '0');
                }
                return OrderNumberWPrefix;
            }

        }


        [JsonIgnore]
        public bool OrderHasCertificates =>
            orderItems.Any(oi => oi.IsBoughtCert);
    }

    /// <summary>
    /// A detailed view of one order. It uses the DeliveryType and OrderStatus enums where Order
    /// holds an int DeliveryId and a string orderstatus, and it adds Paylinks.
    /// </summary>
    public class OrderDetails
    {
        public int Id { get; set; }
        public DateTime orderdate { get; set; }
        public DateTime dateselected { get; set; }
        public string interval { get; set; }
        public string address { get; set; }
        public int allsum { get; set; }
        public string courierInfo { get; set; }
        public string paymenttype { get; set; }
        public bool payed { get; set; }
        public OrderPaylinks Paylinks { get; set; }
        public DeliveryType DeliveryId { get; set; }
        public OrderStatus status { get; set; }
        public List<OrderItemLine> orderItems { get; set; }
    }

    /// <summary>
    /// A summary of one order that keeps an item count and a SKU list instead of the full item
    /// lines.
    /// </summary>
    public class OrderInfo
    {
        public int Id { get; set; }
        public DateTime orderdate { get; set; }
        public string interval { get; set; }
        public DateTime dateselected { get; set; }
        public string address { get; set; }
        public DeliveryType DeliveryId { get; set; }
        public int transprotfee { get; set; }
        public OrderStatus status { get; set; }
        public int allsum { get; set; }
        public int ItemCount { get; set; }
        public List<string> SKUs { get; set; }
    }

    /// <summary>
    /// One product line of an order. None of its amounts are computed here, so keeping Price,
    /// Quantity, LineSum and LineSumwDiscount consistent is up to the code that fills them.
    /// </summary>
    public class OrderItemLine
    {
        public int Id { get; set; }
        public int Product_Id { get; set; }
        public string SKU { get; set; }
        public string Name { get; set; }
        public int Quantity { get; set; }
        public int Price { get; set; }
        public int DiscountPrice { get; set; }
        public int LineDiscount { get; set; }
        public int DiscountPercent { get; set; }
        public int LineSum { get; set; }
        public int LineSumwDiscount { get; set; }
        public int PromoDiscount { get; set; }
        public bool Gift { get; set; }
        public bool IsBoughtCert { get; set; }
        public bool IsUsedCert { get; set; }
    }

    /// <summary>
    /// A payment status together with two payment link strings.
    /// </summary>
    public class OrderPaylinks
    {
        public PaymentStatus PaymentStatus { get; set; }
        public string OnlinePayLink { get; set; }
        public string SPBPayLink { get; set; }
    }
}
