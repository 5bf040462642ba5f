/*
 * Starts the engine in the test process on a temporary prefs file with seed 1 and steps it with
 * Engine.Frame. This lets a test reach live components and flip static billing state directly.
 */
using System;
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

/// <summary>What only a test's own call may set (billing answering paid), and the game's noise helper, run in this process.</summary>
public class InProcessTests
{
	[Fact]
	public void InAppPurchaseRecordsAPaidPurchase()
	{
		// Scenes must be registered before Engine.Start; First then throws if no scene object
		// carries an InAppPurchase after five frames.
		Scenes.Register();
		Engine.Start(System.IO.Path.GetTempFileName(), 1);
		for (int i = 0; i < 5; i++) Engine.Frame();
		InAppPurchase purchase = Engine.SceneObjects().Select(g => g.GetComponent<InAppPurchase>()).First(p => p != null);
		// AnswersPaid is reset right after the single purchase so that no later code in this
		// process sees paid billing.
		Billing.AnswersPaid = true;
		StoreInventory.BuyItem("coin_10000");
		Billing.AnswersPaid = false;
		Assert.Equal("10000 Coins PURCHASED :)", purchase.message);
		Assert.True(purchase.success);
		Assert.Equal(10000, StoreInventory.GetItemBalance("currency_coin"));
		// An unknown item id must replace the success text with the error message.
		StoreInventory.BuyItem("no_such_item");
		Assert.Equal("UNEXPECTED ERROR OCCURED.", purchase.message);
	}

	[Fact]
	public void SmoothRandomChangesSmoothlyWithTime()
	{
		float first = SmoothRandom.Get(100f);
		Vector3 firstVector = SmoothRandom.GetVector3(100f);
		Engine.Frame();
		// A single frame may move the noise by at most 0.05, yet a thousand frames must change it.
		Assert.InRange(Math.Abs(SmoothRandom.Get(100f) - first), 0f, 0.05f);
		Assert.InRange((SmoothRandom.GetVector3(100f) - firstVector).magnitude, 0f, 0.05f);
		for (int i = 0; i < 1000; i++) Engine.Frame();
		Assert.NotEqual(first, SmoothRandom.Get(100f));
		Assert.True((SmoothRandom.GetVector3(100f) - firstVector).magnitude > 0.01f);
	}
}
