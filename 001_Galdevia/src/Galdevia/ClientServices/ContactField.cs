/*
 * Base for every contact field, adding a provider source and a write capability; both are internal
 * fields exposed through getter-only virtual properties.
 */
namespace Galdevia.ClientServices
{
	public class ContactField : BaseContactField
	{
		internal ProviderSourceType m_eSource;
		internal Capability m_WriteCapability;

		public virtual ProviderSourceType Source
		{
			get
			{
				return m_eSource;
			}
		}

		public virtual Capability WriteCapability
		{
			get
			{
				return m_WriteCapability;
			}
		}
	}
}
