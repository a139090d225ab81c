// Stand-in for the store's billing SDK, a payment service that can't be had here. It answers
// every purchase unpaid; only a test's own call of AnswerPaidForTests makes it answer paid.
using System;
using UnityEngine;

public static class BillingSdk
{
	static bool s_answerPaid;

	public static void AnswerPaidForTests(bool paid)
	{
		s_answerPaid = paid;
	}

	public static void Pay(string productKey, Action<bool> onResult)
	{
		Debug.Log("[store] " + productKey + (s_answerPaid ? ": paid" : ": unpaid"));
		onResult(s_answerPaid);
	}
}
