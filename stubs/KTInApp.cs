// Plain stand-in for the in-app billing plug-in: the store is always unavailable and grants nothing.
using System;
using UnityEngine;

public class KTInApp : MonoBehaviour
{
	static KTInApp sharedController;

	public static KTInApp SharedController() { return sharedController; }

	void Awake() { sharedController = this; }

	public void Purchase(string productId) { Console.WriteLine("Store unavailable: " + productId + " not bought"); }

	public void RestorePurchases() { Console.WriteLine("Store unavailable: nothing restored"); }
}
