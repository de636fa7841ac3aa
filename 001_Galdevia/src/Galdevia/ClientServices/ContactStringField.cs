/*
 * Holds a read-only string; the parameterless constructor leaves Value null.
 */
namespace Galdevia.ClientServices
{
	public class ContactStringField : ContactField
	{
		internal string m_sValue;

		internal ContactStringField()
		{
		}
		internal ContactStringField(string value)
		{
			m_sValue = value;
		}
		public string Value
		{
			get
			{
				return m_sValue;
			}
		}
	}
}
