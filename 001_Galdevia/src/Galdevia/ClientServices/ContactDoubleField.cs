/*
 * Holds a read-only double; with no emptiness flag, an unset field and an explicit 0.0 read the
 * same.
 */
namespace Galdevia.ClientServices
{
	public class ContactDoubleField : ContactField
	{
		internal double m_lfValue;

		internal ContactDoubleField()
		{
			m_lfValue = 0.0;
		}
		internal ContactDoubleField(double value)
		{
			m_lfValue = value;
		}
		public double Value
		{
			get
			{
				return m_lfValue;
			}
		}
	}
}
