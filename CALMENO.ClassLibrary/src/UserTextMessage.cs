/*
 * A message with a Guid id, timestamp, title, text, type, linked entity id and read flag.
 */
using CALMENO.ClassLibrary.Enums;
using System;

namespace CALMENO.ClassLibrary
{
	public class UserTextMessage
	{
		public Guid Id { get; set; }
		public DateTime DateTime { get; set; }
		public string Title { get; set; }
		public string Text { get; set; }
		public MessageType Type { get; set; }
		public string EntityId { get; set; }
		public bool Read { get; set; }
	}
}
