/*
 * Defines a contact whose public properties each just call a protected virtual getter, so a
 * subclass supplies data by overriding getters, not properties. The base getters return null for
 * every field object and an empty string for UniqueAddressForMatching. A property a subclass
 * leaves alone therefore reads as null rather than as an empty field. Names, address, company and
 * notes come back as string fields, flags as bool fields and Rank as a double field. Email, phone,
 * IM and the three custom fields come back as multi-value collections, and ExtraFields maps string
 * keys to arbitrary fields.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Galdevia.ClientServices
{
	/// <summary>
	/// Callers must null-check each property result before reading Value, IsEmpty or Size, because
	/// an un-overridden getter yields null rather than an empty field object.
	/// </summary>
	public class BaseContact
	{
		public ContactStringField FirstName
		{
			get
			{
				return GetFirstName();
			}
		}
		public ContactStringField LastName
		{
			get
			{
				return GetLastName();
			}
		}
		public ContactStringField MiddleName
		{
			get
			{
				return GetMiddleName();
			}
		}
		public ContactStringField DisplayName
		{
			get
			{
				return GetDisplayName();
			}
		}
		public ContactStringField Alias
		{
			get
			{
				return GetAlias();
			}
		}
		public ContactStringField AsciiFirstName
		{
			get
			{
				return GetAsciiFirstName();
			}
		}
		public ContactStringField AsciiLastName
		{
			get
			{
				return GetAsciiLastName();
			}
		}
		public ContactStringField AsciiMiddleName
		{
			get
			{
				return GetAsciiMiddleName();
			}
		}
		public ContactStringField AsciiDisplayName
		{
			get
			{
				return GetAsciiDisplayName();
			}
		}
		public ContactStringField AsciiAlias
		{
			get
			{
				return GetAsciiAlias();
			}
		}
		public ContactStringField Location
		{
			get
			{
				return GetLocation();
			}
		}
		public ContactStringField StreetAddress
		{
			get
			{
				return GetStreetAddress();
			}
		}
		public ContactStringField City
		{
			get
			{
				return GetCity();
			}
		}
		public ContactStringField State
		{
			get
			{
				return GetState();
			}
		}
		public ContactStringField Country
		{
			get
			{
				return GetCountry();
			}
		}
		public ContactStringField PostalCode
		{
			get
			{
				return GetPostalCode();
			}
		}
		public ContactStringField Company
		{
			get
			{
				return GetCompany();
			}
		}
		public ContactStringField Department
		{
			get
			{
				return GetDepartment();
			}
		}
		public ContactStringField Title
		{
			get
			{
				return GetTitle();
			}
		}
		public ContactStringField Manager
		{
			get
			{
				return GetManager();
			}
		}
		public ContactStringField Language
		{
			get
			{
				return GetLanguage();
			}
		}
		/// <summary>
		/// Unlike the other members this returns a plain string, so an un-overridden contact gives
		/// "" here while every field property gives null.
		/// </summary>
		public string UniqueAddressForMatching
		{
			get
			{
				return GetUniqueAddressForMatching();
			}
		}
		/// <summary>
		/// The three multi-value properties expose the collection interface; the concrete list
		/// classes elsewhere in the namespace implement it with IsEmpty and Size computed from the
		/// list's Count.
		/// </summary>
		public BaseContactMultiValueField<ContactEmailAddressField> EmailAddresses
		{
			get
			{
				return GetEmailAddresses();
			}
		}
		public BaseContactMultiValueField<ContactPhoneField> PhoneNumbers
		{
			get
			{
				return GetPhoneNumbers();
			}
		}
		public BaseContactMultiValueField<ContactIMAddressField> IMAddresses
		{
			get
			{
				return GetIMAddresses();
			}
		}
		/// <summary>
		/// A bool field reports unset through IsEmpty, so a subclass returning an empty
		/// ContactBoolField is distinguishable from returning null here.
		/// </summary>
		public ContactBoolField IsBuddy
		{
			get
			{
				return GetIsBuddy();
			}
		}
		public ContactBoolField IsVip
		{
			get
			{
				return GetIsVip();
			}
		}
		public ContactBoolField IsFavorite
		{
			get
			{
				return GetIsFavorite();
			}
		}
		public ContactStringField Notes
		{
			get
			{
				return GetNotes();
			}
		}
		/// <summary>
		/// ContactDoubleField has no emptiness flag, so an unset rank set through its parameterless
		/// constructor reads as 0.0.
		/// </summary>
		public ContactDoubleField Rank
		{
			get
			{
				return GetRank();
			}
		}
		public BaseContactMultiValueField<ContactStringField> Custom1
		{
			get
			{
				return GetCustom1();
			}
		}
		public BaseContactMultiValueField<ContactStringField> Custom2
		{
			get
			{
				return GetCustom2();
			}
		}
		public BaseContactMultiValueField<ContactStringField> Custom3
		{
			get
			{
				return GetCustom3();
			}
		}

		/// <summary>
		/// The base getter returns null, not an empty dictionary, so callers cannot enumerate extra
		/// fields without a null check.
		/// </summary>
		public Dictionary<string, BaseContactField> ExtraFields
		{
			get
			{
				return GetExtraFields();
			}
		}

		/// <summary>
		/// Every getter from here on is a default for subclasses to override; each returns null,
		/// except GetUniqueAddressForMatching, which returns "".
		/// </summary>
		protected virtual ContactStringField GetFirstName()
		{
			return null;
		}
		protected virtual ContactStringField GetMiddleName()
		{
			return null;
		}
		protected virtual ContactStringField GetLastName()
		{
			return null;
		}
		protected virtual ContactStringField GetDisplayName()
		{
			return null;
		}
		protected virtual ContactStringField GetAlias()
		{
			return null;
		}
		protected virtual ContactStringField GetAsciiFirstName()
		{
			return null;
		}
		protected virtual ContactStringField GetAsciiLastName()
		{
			return null;
		}
		protected virtual ContactStringField GetAsciiMiddleName()
		{
			return null;
		}
		protected virtual ContactStringField GetAsciiDisplayName()
		{
			return null;
		}
		protected virtual ContactStringField GetAsciiAlias()
		{
			return null;
		}
		protected virtual ContactStringField GetLocation()
		{
			return null;
		}
		protected virtual ContactStringField GetStreetAddress()
		{
			return null;
		}
		protected virtual ContactStringField GetCity()
		{
			return null;
		}
		protected virtual ContactStringField GetState()
		{
			return null;
		}
		protected virtual ContactStringField GetCountry()
		{
			return null;
		}
		protected virtual ContactStringField GetPostalCode()
		{
			return null;
		}
		protected virtual ContactStringField GetCompany()
		{
			return null;
		}
		protected virtual ContactStringField GetDepartment()
		{
			return null;
		}
		protected virtual ContactStringField GetTitle()
		{
			return null;
		}
		protected virtual ContactStringField GetManager()
		{
			return null;
		}
		protected virtual ContactStringField GetLanguage()
		{
			return null;
		}
		protected virtual string GetUniqueAddressForMatching()
		{
			return "";
		}
		protected virtual BaseContactMultiValueField<ContactEmailAddressField> GetEmailAddresses()
		{
			return null;
		}
		protected virtual BaseContactMultiValueField<ContactPhoneField> GetPhoneNumbers()
		{
			return null;
		}
		protected virtual BaseContactMultiValueField<ContactIMAddressField> GetIMAddresses()
		{
			return null;
		}
		protected virtual ContactBoolField GetIsBuddy()
		{
			return null;
		}
		protected virtual ContactBoolField GetIsVip()
		{
			return null;
		}
		protected virtual ContactBoolField GetIsFavorite()
		{
			return null;
		}
		protected virtual ContactStringField GetNotes()
		{
			return null;
		}
		protected virtual ContactDoubleField GetRank()
		{
			return null;
		}
		protected virtual BaseContactMultiValueField<ContactStringField> GetCustom1()
		{
			return null;
		}
		protected virtual BaseContactMultiValueField<ContactStringField> GetCustom2()
		{
			return null;
		}
		protected virtual BaseContactMultiValueField<ContactStringField> GetCustom3()
		{
			return null;
		}
		/// <summary>
		/// No public property calls this getter, so its value is reachable only from subclasses.
		/// </summary>
		protected virtual ContactBoolField GetIsVideoCapable()
		{
			return null;
		}

		protected virtual Dictionary<string, BaseContactField> GetExtraFields()
		{
			return null;
		}
	}
}
