// Stand-in for the Soomla Store billing plug-in (Soomla.Store), the store that StoreManager buys through.
// It answers unpaid: a purchase fails and a restore finds nothing. Only a test's own call may make it pay.
using System;
using System.Collections.Generic;

namespace Soomla.Store
{
	public static class SoomlaStore
	{
		static readonly List<string> owned = new List<string>();
		static bool pays;

		public static void AnswerPaidForTests(bool paid) { pays = paid; }

		public static bool BuyMarketItem(string productId)
		{
			Console.WriteLine("Store: " + productId + (pays ? " paid" : " not paid"));
			if (pays)
				owned.Add(productId);
			return pays;
		}

		public static List<string> RestoreTransactions()
		{
			Console.WriteLine("Store: " + owned.Count + " purchases restored");
			return new List<string>(owned);
		}
	}
}
