/*
 * A customer profile: contact data, home city, delivery choice, discount status and saved delivery
 * addresses.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace CALMENO.ClassLibrary
{
    public class User
    {
        public int Id
        {
            get;set;
        }

        /// <summary>
        /// Stored as a number, so a leading plus sign or leading zeros are not kept.
        /// </summary>
        public long Phone
        {
            get;set;
        }

        public string Name
        {
            get;set;
        }

        public string Email
        {
            get;set;
        }

        public DateTime BirthDay
        {
            get;set;
        }

        public int CityID
        {
            get;set;
        }

        public int DeliveryID
        {
            get;set;
        }

        public int? ZoneID
        {
            get;set;
        }

        public int SelectedSelf
        {
            get;set;
        }

        public UserDiscount UserDiscount
        {
            get;set;
        }

        public List<UserAddress> DeliveryAdresses
        {
            get;set;
        }

        public int SelectedDeliveryAddress
        {
            get;set;
        }

        /// <summary>
        /// Starts with an empty address list; UserDiscount and ZoneID stay null until set.
        /// </summary>
        public User()
        {
            DeliveryAdresses = new List<UserAddress>();
        }
    }
}
