/*
 * Holds the program's adjustable options as plain properties: phone formatting and filtering
 * strings, a username and password, a flag about keeping only entries with a phone, three minimum
 * and maximum integer pairs, and a URL filter string. The constructor assigns every property
 * through its setter, so a new instance starts with defaults. No setter checks its value, and no
 * step here reads the options.
 */
namespace Obsalin
{
	public class AppSettings
	{
		private string m_PhoneFormat;

		private string m_FilterPhoneInitial;

		private string m_Username;

		private string m_Password;

		private bool m_IsSaveOnlyHasPhone;

		/// <summary>
		/// Each Min and Max pair defaults to 1 and 5. No setter compares the two, so a Min above
		/// its Max is stored as given.
		/// </summary>
		private int m_IntervalListMin;

		private int m_IntervalListMax;

		private int m_IntervalNextPageMin;

		private int m_IntervalNextPageMax;

		private int m_IntervalDetailMin;

		private int m_IntervalDetailMax;

		private string m_FilterUrls;

		public string PhoneFormat
		{
			get
			{
				return this.m_PhoneFormat;
			}
			set
			{
				this.m_PhoneFormat = value;
			}
		}

		public string FilterPhoneInitial
		{
			get
			{
				return this.m_FilterPhoneInitial;
			}
			set
			{
				this.m_FilterPhoneInitial = value;
			}
		}

		public string Username
		{
			get
			{
				return this.m_Username;
			}
			set
			{
				this.m_Username = value;
			}
		}

		public string Password
		{
			get
			{
				return this.m_Password;
			}
			set
			{
				this.m_Password = value;
			}
		}

		public bool IsSaveOnlyHasPhone
		{
			get
			{
				return this.m_IsSaveOnlyHasPhone;
			}
			set
			{
				this.m_IsSaveOnlyHasPhone = value;
			}
		}

		public int IntervalListMin
		{
			get
			{
				return this.m_IntervalListMin;
			}
			set
			{
				this.m_IntervalListMin = value;
			}
		}

		public int IntervalListMax
		{
			get
			{
				return this.m_IntervalListMax;
			}
			set
			{
				this.m_IntervalListMax = value;
			}
		}

		public int IntervalNextPageMin
		{
			get
			{
				return this.m_IntervalNextPageMin;
			}
			set
			{
				this.m_IntervalNextPageMin = value;
			}
		}

		public int IntervalNextPageMax
		{
			get
			{
				return this.m_IntervalNextPageMax;
			}
			set
			{
				this.m_IntervalNextPageMax = value;
			}
		}

		public int IntervalDetailMin
		{
			get
			{
				return this.m_IntervalDetailMin;
			}
			set
			{
				this.m_IntervalDetailMin = value;
			}
		}

		public int IntervalDetailMax
		{
			get
			{
				return this.m_IntervalDetailMax;
			}
			set
			{
				this.m_IntervalDetailMax = value;
			}
		}

		public string FilterUrls
		{
			get
			{
				return this.m_FilterUrls;
			}
			set
			{
				this.m_FilterUrls = value;
			}
		}

		public AppSettings()
		{
			// Three defaults come from Module1.SERT, called with a string and an integer. Its
			// result is stored unchanged.
			PhoneFormat = Module1.SERT("⡥⡂⡈⡃⡂⡉⡟⡅⡍⠌⠄⠇⠚⠞⠅", 245377068);
			FilterPhoneInitial = Module1.SERT("䉤", 1675510364);
			// Username and Password start as empty strings rather than null.
			Username = "";
			Password = "";
			// IsSaveOnlyHasPhone starts false.
			IsSaveOnlyHasPhone = false;
			IntervalListMin = 1;
			IntervalListMax = 5;
			IntervalNextPageMin = 1;
			IntervalNextPageMax = 5;
			IntervalDetailMin = 1;
			IntervalDetailMax = 5;
			FilterUrls = Module1.SERT("", 20832598);
		}
	}
}
