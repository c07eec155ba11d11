/*
 * Contract for account, transaction and send/receive operations offered to modules. It exposes
 * read-only state such as the account count, current user type and database id. Its operations
 * cover address retrieval, module registration, transaction creation, lookup and cancellation, and
 * account updates. Several parameters are typed as object, so callers get no compile-time check of
 * what they pass.
 */
#region	Using Directives

using Privevex.Noah.Common;

#endregion

namespace Privevex.Noah.Modules
{
	#region	Imported Interface "IEtonaModuleAPI" definition to C# : IEtonaModuleAPI

	interface IEtonaModuleAPI
	{
		#region	Properties

		/// <summary>
		/// Addresses Accounts{ get; }
		/// </summary>
		int AccountsCount
		{
			get;
		}

		UserType CurrentUserType
		{
			get;
		}

		string DatabaseId
		{
			get;
		}

		bool IseTONAEnabled
		{
			get;
		}

		bool IsSendReceiveEnabled
		{
			get;
		}

		#endregion

		#region	Methods
		
		/// <summary>
		/// Addresses GetAddresses();
		/// </summary>
		Addresses GetAddresses();

		void Register(object moduleAPI, int moduleId);

        Transaction CreateTransaction(bool IsUnBoundTransaction, TransactionOrderType orderType, string transactionDescription);
		
		Transaction GetTransaction(int TransactionID);
		
		void CancelTransaction(int TransactionID);

		void SendReceive();
		
		void ClearHighImportance(int statusUpdateID);

		int GetProductOrderTransactionItemId(object productOrder);

		Transaction GetTransactionObjectFromProductOrderAction( object productOrder );

		void UpdateAccounts( object AccountList );

		void UpdateAccountsFromWebService( object AccountList );

		/// <summary>
		/// Determine if a specific client is available in the collection of accounts
		/// </summary>
		/// <param name="accountID"></param>
		/// <returns></returns>
		bool ContainsAccount( string accountID );

		#endregion
	}

	#endregion
}
