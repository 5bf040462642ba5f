// Stand-in for the Soomla store plug-in: the store's item classes, the coin wallet kept in
// PlayerPrefs, and billing, which answers unpaid unless a test itself says otherwise.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
		NonConsumableItem[] GetNonConsumableItems();
	}

	public class VirtualItem
	{
		public readonly string Name, Description, ItemId;

		public VirtualItem(string name, string description, string itemId) { Name = name; Description = description; ItemId = itemId; }
	}

	public class VirtualCurrency : VirtualItem
	{
		public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId) { }
	}

	public class PurchasableVirtualItem : VirtualItem
	{
		public PurchasableVirtualItem(string name, string description, string itemId) : base(name, description, itemId) { }
	}

	public class VirtualGood : PurchasableVirtualItem
	{
		public VirtualGood(string name, string description, string itemId) : base(name, description, itemId) { }
	}

	public class NonConsumableItem : PurchasableVirtualItem
	{
		public NonConsumableItem(string name, string description, string itemId) : base(name, description, itemId) { }
	}

	public class VirtualCategory { }

	public class PurchaseWithMarket
	{
		public readonly string ProductId;
		public readonly double Price;

		public PurchaseWithMarket(string productId, double price) { ProductId = productId; Price = price; }
	}

	public class VirtualCurrencyPack : PurchasableVirtualItem
	{
		public readonly int CurrencyAmount;
		public readonly string CurrencyItemId;
		public readonly PurchaseWithMarket Purchase;

		public VirtualCurrencyPack(string name, string description, string itemId, int amount, string currencyItemId, PurchaseWithMarket purchase)
			: base(name, description, itemId)
		{
			CurrencyAmount = amount;
			CurrencyItemId = currencyItemId;
			Purchase = purchase;
		}
	}

	public static class StoreEvents
	{
		public static Action<PurchasableVirtualItem> OnItemPurchased = delegate { };
		public static Action<string> OnUnexpectedErrorInStore = delegate { };
	}

	public static class SoomlaStore
	{
		internal static readonly Dictionary<string, VirtualCurrencyPack> packs = new Dictionary<string, VirtualCurrencyPack>();

		public static void Initialize(IStoreAssets assets)
		{
			// Only the currency packs are registered here; the goods, currencies and categories of
			// the assets are ignored, unlike Soomla, which keeps every item.
			foreach (VirtualCurrencyPack pack in assets.GetCurrencyPacks()) packs[pack.ItemId] = pack;
		}
	}

	/// <summary>The market's billing: it answers unpaid; only a test's own call sets it to answer paid.</summary>
	public static class Billing
	{
		public static bool AnswersPaid { get; set; }
	}

	public static class StoreInventory
	{
		static string Key(string itemId) { return "soomla_balance_" + itemId; }

		public static int GetItemBalance(string itemId) { return PlayerPrefs.GetInt(Key(itemId), 0); }

		/// <summary>
		/// GiveItem and TakeItem raise no balance-changed event here, unlike Soomla, which raises
		/// OnCurrencyBalanceChanged.
		/// </summary>
		public static void GiveItem(string itemId, int amount) { PlayerPrefs.SetInt(Key(itemId), GetItemBalance(itemId) + amount); }

		public static void TakeItem(string itemId, int amount) { PlayerPrefs.SetInt(Key(itemId), GetItemBalance(itemId) - amount); }

		public static void BuyItem(string itemId)
		{
			// Only currency packs can be bought in this stub, and an unknown id raises
			// OnUnexpectedErrorInStore here, where Soomla throws VirtualItemNotFoundException.
			if (!SoomlaStore.packs.TryGetValue(itemId, out VirtualCurrencyPack pack))
			{
				StoreEvents.OnUnexpectedErrorInStore("unknown item " + itemId);
				return;
			}
			Console.WriteLine("billing: " + pack.Purchase.ProductId + (Billing.AnswersPaid ? " paid" : " not paid"));
			if (!Billing.AnswersPaid) return;
			GiveItem(pack.CurrencyItemId, pack.CurrencyAmount);
			StoreEvents.OnItemPurchased(pack);
		}
	}
}
