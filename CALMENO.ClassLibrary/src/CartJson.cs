/*
 * Serializable cart snapshot made of SKU-and-quantity rows and the time it was last updated.
 */
using System;
using System.Collections.Generic;

namespace CALMENO.ClassLibrary
{
    public class CartJson
    {
        public List<CartRowJson> CartRows { get; set; }
        public DateTime UpdatedDate { get; set; }
    }
}
