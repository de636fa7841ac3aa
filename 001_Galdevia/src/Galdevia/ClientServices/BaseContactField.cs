using System.Collections.Generic;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Root of every contact field; the type of the values of BaseContact.ExtraFields.
    /// </summary>
    public class BaseContactField
    {
    }

    /// <summary>
    /// A contact field that holds several values of one kind (e-mail addresses, phone numbers, IM
    /// addresses, custom strings), with the source of the values and whether they may be written.
    /// </summary>
    /// <typeparam name="T">The field type of one value.</typeparam>
    public interface BaseContactMultiValueField<T>
    {
        /// <summary>The values of the field.</summary>
        List<T> Values { get; }

        /// <summary>True when the field holds no value.</summary>
        bool IsEmpty { get; }

        /// <summary>The number of values.</summary>
        int Size { get; }

        /// <summary>The provider the values come from.</summary>
        ProviderSourceType Source { get; }

        /// <summary>Whether the values may be written.</summary>
        Capability WriteCapability { get; }
    }
}
