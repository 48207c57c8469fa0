/*
 * Plain property bag holding author, date, header, content, karma, rating, order and image values,
 * with no behaviour.
 */
using System;

namespace CALMENO.ClassLibrary
{
    public class Comment
    {
        public string Author { get; set; }
        public DateTime Date { get; set; }
        public string Header { get; set; }
        public string Content { get; set; }
        public int Karma { get; set; }
        public int Rating { get; set; }
        public string Order { get; set; }
        public string Image { get; set; }
    }
}
