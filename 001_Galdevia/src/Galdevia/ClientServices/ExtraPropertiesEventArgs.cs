using System;
using System.Collections.ObjectModel;

namespace Galdevia.ClientServices
{
	/// <summary>
    /// The event argument class for an ExtraPropertiesEvent event, indicating new extra properties such as call header information.
    /// </summary>
    public class ExtraPropertiesEventArgs : EventArgs
	{
       	private ReadOnlyDictionary<string, string> m_ExtraProperties;

		//constructor
        public ExtraPropertiesEventArgs(ReadOnlyDictionary<string, string> newExtraProperties)
		{
            // The dictionary is kept by reference; a read-only wrapper still shows changes made to
            // its underlying dictionary.
            m_ExtraProperties = newExtraProperties;
		}    
		/// <summary>
		/// New set of extra properties.
		/// </summary> 
        public ReadOnlyDictionary<string, string> ExtraProperties
		{
			get
			{
                return m_ExtraProperties;
			}
		}
	}
}
