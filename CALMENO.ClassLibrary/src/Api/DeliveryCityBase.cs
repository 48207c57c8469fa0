/*
 * Plain data shape for a city: id, name, warehouse and price-increment numbers, a Coordinate, an
 * ordering number, feature flags for discounts, promos, points, certificates, express and pack,
 * and an optional phone.
 */
namespace CALMENO.ClassLibrary.Api
{
    public class DeliveryCityBase
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public int ExtraWarehouseId { get; set; }

        public int PriceIncrement { get; set; }

        public Coordinate Coordinate { get; set; }

        public int OrderNumber { get; set; }

        public bool EnablePersonalDiscount { get; set; }

        public bool EnablePersonalPromo { get; set; }

        public bool PointsEnabled { get; set; }

        public bool CertificatesEnabled { get; set; }

        public bool ExpressEnabled { get; set; }

        public bool PackEnabled { get; set; }

        public bool ExpressOverrideAny { get; set; }

        public string? Phone { get; set; }
    }
}
