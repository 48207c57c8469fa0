/*
 * Holds a promotion's Price and Quantity, the SKUs taking part and the ids of the cities where it
 * is included; it holds data only.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace CALMENO.ClassLibrary
{
    public class NForPrice
    {
        [DisplayName("Id")]
        public int Id { get; set; }
        [DisplayName("Цена")]
        public int Price { get; set; }
        [DisplayName("Количество")]
        public int Quantity { get; set; }
        [DisplayName("Товары участвующие в акции")]
        public List<string> ProductSKUs { get; set; }
        [DisplayName("Включенные города")]
        public List<int> IncludedCitiesIds { get; set; }
    }
}
