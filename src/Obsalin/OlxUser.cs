/*
 * Wraps one OlxUserData record in the data property, with no logic.
 */
namespace Obsalin
{
	public class OlxUser
	{
		private OlxUserData m_data;

		public OlxUserData data
		{
			get
			{
				return this.m_data;
			}
			set
			{
				this.m_data = value;
			}
		}
	}
}
