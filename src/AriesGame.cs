using UnityEngine;

/// <summary>
/// The video reward and the souvenir offer's purchase.
/// </summary>
public class AriesGame : MonoBehaviour
{
	public delegate void OnShipinRespone(string result);

	public delegate void OnBuyDone(string productName);

	public bool vedioExpBuff = false;

	/// <summary>
	/// The video switch: "0" or empty turns the video reward off.
	/// </summary>
	public string Shipin
	{
		get { return VideoAdSdk.Switch; }
	}

	public void showShipin(OnShipinRespone onRespone, string place)
	{
		VideoAdSdk.Play(place, onRespone.Invoke);
	}

	public void buySouvenirPush(string productName, OnBuyDone onDone)
	{
		BillingSdk.Pay(productName, delegate(bool paid) {
			if (paid)
				onDone(productName);
		});
	}
}
