/*
 * Read-only view of an address and contact record. It covers person and business names, three
 * address lines, city, state, postal code and country, and phone, fax and e-mail strings. It also
 * has integer identifiers such as ID and the bill-to, ship-to and issuing-location fields.
 * PutContents is the only member that takes input, an untyped object.
 */
namespace Privevex.Noah.Modules
{
	#region	IAddress Interface

	interface IAddress
	{
		#region	Properties

		string Address1
		{
			get;
		}

		string Address2
		{
			get;
		}

		string Address3
		{
			get;
		}

		string AddressName
		{
			get;
		}

		int BillTo
		{
			get;
		}

		string BusinessName
		{
			get;
		}

		string City
		{
			get;
		}

		string Country
		{
			get;
		}

		string Email1
		{
			get;
		}

		string Email2
		{
			get;
		}

		string Fax
		{
			get;
		}

		string FirstName
		{
			get;
		}

		int ID
		{
			get;
		}

		int IssuingLocation
		{
			get;
		}

		string LastName
		{
			get;
		}

		int ShipTo
		{
			get;
		}

		string State
		{
			get;
		}

		string Telephone1
		{
			get;
		}

		string Telephone2
		{
			get;
		}

		string TelephoneExt
		{
			get;
		}

		int ThirdPartyBillTo
		{
			get;
		}

		string ZipPostal
		{
			get;
		}

		#endregion

		#region	Methods

		void PutContents(object newVal);

		#endregion
	}

	#endregion
}
