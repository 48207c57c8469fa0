/*
 * Current and next discount tiers, the currentSum and CurrentBonus counters, and the user's promo
 * codes; nothing is created here, so Promocodes is null until set.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CALMENO.ClassLibrary
{
    public class UserDiscount
    {
        public Discount currentDiscount
        {
            get;set;
        }

        public Discount nextDiscount
        {
            get;set;
        }

        public int currentSum
        {
            get;set;
        }

        public int CurrentBonus
        {
            get;set;
        }

        public List<Promocode> Promocodes
        {
            get;set;
        }
    }
}
