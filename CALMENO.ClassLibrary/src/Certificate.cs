/*
 * Gift certificate record: generation and end dates, UId, value, the issuing order, ByerId and the
 * order it was used in.
 */
using Newtonsoft.Json;
using System;

namespace CALMENO.ClassLibrary
{
    public class Certificate
    {
        public int Id { get; set; }
        public DateTime GeneratedDate { get; set; }
        public DateTime EndDate { get; set; }
        public string UId { get; set; }
        public int Value { get; set; }
        public int IssuedByOrder { get; set; }
        public int ByerId { get; set; }
        public int UsedInOrder { get; set; }
    }
}
