using System;

namespace Obsalin.Models
{
	public class Lead
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public string Phone { get; set; }
		public string Url { get; set; }
	}

	public class LeadTarget
	{
		public string Id { get; set; }
		public string UserId { get; set; }
		public string Url { get; set; }
	}

	public class Log
	{
		public DateTime Time { get; set; }
		public string Message { get; set; }
	}
}
