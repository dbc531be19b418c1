/*
 * Carries one user record as public lowercase properties, each backed by a private field with no
 * validation or derived values. Reference-typed members, such as the image array, the showroom
 * address and the locations object, stay null until a caller assigns them. Value members start at
 * their defaults (false or 0).
 */
namespace Obsalin
{
	public class OlxUserData
	{
		private string m_about;

		private bool m_anonymous;

		/// <summary>
		/// has_phone, is_phone_visible and phone are stored independently. Nothing here keeps them
		/// consistent, so phone can be null while has_phone is true.
		/// </summary>
		private bool m_has_phone;

		private int m_id;

		/// <summary>
		/// The getter returns the stored array itself, so changes made through it change this
		/// record.
		/// </summary>
		private OlxUserImages[] m_images;

		private bool m_is_banned;

		private bool m_is_business;

		private bool m_is_phone_visible;

		private string m_lang;

		/// <summary>
		/// Typed as object, so callers must check its runtime type before using it.
		/// </summary>
		private object m_locations;

		private string m_name;

		private bool m_name_provided;

		private string m_phone;

		private OlxShowroomAddress m_showroom_address;

		private string m_verification_status;

		public string about
		{
			get
			{
				return this.m_about;
			}
			set
			{
				this.m_about = value;
			}
		}

		public bool anonymous
		{
			get
			{
				return this.m_anonymous;
			}
			set
			{
				this.m_anonymous = value;
			}
		}

		public bool has_phone
		{
			get
			{
				return this.m_has_phone;
			}
			set
			{
				this.m_has_phone = value;
			}
		}

		public int id
		{
			get
			{
				return this.m_id;
			}
			set
			{
				this.m_id = value;
			}
		}

		public OlxUserImages[] images
		{
			get
			{
				return this.m_images;
			}
			set
			{
				this.m_images = value;
			}
		}

		public bool is_banned
		{
			get
			{
				return this.m_is_banned;
			}
			set
			{
				this.m_is_banned = value;
			}
		}

		public bool is_business
		{
			get
			{
				return this.m_is_business;
			}
			set
			{
				this.m_is_business = value;
			}
		}

		public bool is_phone_visible
		{
			get
			{
				return this.m_is_phone_visible;
			}
			set
			{
				this.m_is_phone_visible = value;
			}
		}

		public string lang
		{
			get
			{
				return this.m_lang;
			}
			set
			{
				this.m_lang = value;
			}
		}

		public object locations
		{
			get
			{
				return this.m_locations;
			}
			set
			{
				this.m_locations = value;
			}
		}

		public string name
		{
			get
			{
				return this.m_name;
			}
			set
			{
				this.m_name = value;
			}
		}

		public bool name_provided
		{
			get
			{
				return this.m_name_provided;
			}
			set
			{
				this.m_name_provided = value;
			}
		}

		public string phone
		{
			get
			{
				return this.m_phone;
			}
			set
			{
				this.m_phone = value;
			}
		}

		public OlxShowroomAddress showroom_address
		{
			get
			{
				return this.m_showroom_address;
			}
			set
			{
				this.m_showroom_address = value;
			}
		}

		public string verification_status
		{
			get
			{
				return this.m_verification_status;
			}
			set
			{
				this.m_verification_status = value;
			}
		}
	}
}
