// Stand-ins for the billing side that exists only on an Android phone:
// - CmBillingAndroid, the mobile operator's billing plug-in (its list of more games, its exit dialog);
// - AndroidJavaClass and AndroidJavaObject, through which BuyTools (src/Shoping.cs) reaches the game's
//   Android activity and its MM billing. That billing answers every purchase unpaid, by sending the
//   named result method to the named GameObject, as the activity's UnitySendMessage would.
//   MMBilling.AnswersPaid makes it answer paid; only a test's own call sets it.
using System;
using UnityEngine;

public class CmBillingAndroid {
	public static readonly CmBillingAndroid Instance = new CmBillingAndroid();

	public void ShowMoreGames () {
		Console.WriteLine("(the operator's list of more games would open here)");
	}
	/// <summary>The operator's exit dialog, confirmed.</summary>
	public void ExitWithUI () {
		Application.Quit();
	}
}

public static class MMBilling {
	public static bool AnswersPaid;
}

namespace UnityEngine {
	public class AndroidJavaObject : IDisposable {
		/// <summary>The activity accepts initMMIAP; DoMMBilling(..., gameObject, method) answers at once.</summary>
		public void Call (string methodName, params object[] args) {
			if (methodName != "DoMMBilling")
				return;
			GameObject receiver = GameObject.Find((string)args[args.Length - 2]);
			if (receiver != null)
				receiver.SendMessage((string)args[args.Length - 1], MMBilling.AnswersPaid ? "paid" : "unpaid");
		}
		public void Dispose () {
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) {
		}
		/// <summary>UnityPlayer.currentActivity: the game's activity.</summary>
		public T GetStatic<T> (string fieldName) {
			return (T)(object)new AndroidJavaObject();
		}
	}
}
