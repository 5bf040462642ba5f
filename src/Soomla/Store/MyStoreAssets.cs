namespace Soomla.Store {
    /**
     * SOOMLA's implementation of IStoreAssets is meant for defining your game's specifics:
     * virtual goods, virtual categories(optional), virtual currencies, virtual currency packages, and
     * virtual goods suppliers(optional).
     */
    public class MyStoreAssets : IStoreAssets {
			/// <summary>
			/// The currency item ID ties every pack below to this balance, so renaming it orphans
			/// coins players already hold and breaks the packs that credit it.
			/// </summary>
			public const string COIN_CURRENCY_ITEM_ID = 		"currency_coin";
	
			/// <summary>
			/// Pack item IDs double as market product IDs in PurchaseWithMarket, so each must match
			/// the product registered in the app store exactly.
			/// </summary>
			public const string COIN_10000_PRODUCT_ID = 		"coin_10000";

			public const string COIN_50000_PRODUCT_ID = 		"coin_50000_2";

			public const string COIN_100000_PRODUCT_ID = 		"coin_100000";
	
			public const string COIN_200000_PRODUCT_ID = 		"coin_200000";
		

		
			/// <summary>
			/// Coins is the only currency the store exposes. All four packs credit it.
			/// </summary>
			public static VirtualCurrency COIN =
					new VirtualCurrency(
					"Coins", 									// name
					"", // description
					COIN_CURRENCY_ITEM_ID						// item id
					);
	
			
		/// <summary>
		/// Rate per 1000 coins: 10000 for 2.49 is about 0.25, 50000 for 11.99 about 0.24, 100000
		/// for 16.99 about 0.17, 200000 for 19.99 about 0.10.
		/// </summary>
		public static VirtualCurrencyPack COIN_10000 =
	            new VirtualCurrencyPack(
	                    "10000 Coins", 						// name
	                    "10000 Coins", 		// description
	                    COIN_10000_PRODUCT_ID,					// item id
						10000,											// number of currencies in the pack
	                    COIN_CURRENCY_ITEM_ID,						// the currency associated with this pack
	                    new PurchaseWithMarket(COIN_10000_PRODUCT_ID,2.49)// market
	                    // This is the item's purchasable type of the item. Only applicable if the game's item are purchasable
	       			);
		
		
		public static VirtualCurrencyPack COIN_50000 =
	            new VirtualCurrencyPack(
	                    "50000 Coins", 						// name
	                    "50000 Coins", 		// description
	                    COIN_50000_PRODUCT_ID,					// item id
						50000,											// number of currencies in the pack
	                    COIN_CURRENCY_ITEM_ID,						// the currency associated with this pack
	                    new PurchaseWithMarket(COIN_50000_PRODUCT_ID, 11.99)// market
	                    // This is the item's purchasable type of the item. Only applicable if the game's item are purchasable
	       			);
		
		
		public static VirtualCurrencyPack COIN_100000 =
	            new VirtualCurrencyPack(
	                   "100000 Coins", 						// name
	                    "100000 Coins", 		// description
	                    COIN_100000_PRODUCT_ID,					// item id
						100000,											// number of currencies in the pack
	                    COIN_CURRENCY_ITEM_ID,						// the currency associated with this pack
	                    new PurchaseWithMarket(COIN_100000_PRODUCT_ID, 16.99)// market
	                    // This is the item's purchasable type of the item. Only applicable if the game's item are purchasable
	       			);
		
		public static VirtualCurrencyPack COIN_200000 =
            new VirtualCurrencyPack(
                   "200000 Coins", 						// name
                    "200000 Coins", 		// description
                    COIN_200000_PRODUCT_ID,					// item id
					200000,											// number of currencies in the pack
                    COIN_CURRENCY_ITEM_ID,						// the currency associated with this pack
                    new PurchaseWithMarket(COIN_200000_PRODUCT_ID, 19.99)// market
                    // This is the item's purchasable type of the item. Only applicable if the game's item are purchasable
       			);

	        /// <summary>
	        /// Raise this whenever currencies, packs or goods change, so the store reloads its
	        /// saved asset definitions.
	        /// </summary>
	        public int GetVersion() {
	            return 1;
	        }

	    public VirtualCurrency[] GetCurrencies() {
	            return new VirtualCurrency[]{COIN};
	    }

			/// <summary>
			/// Return empty arrays, not null, for unused asset kinds.
			/// </summary>
			public VirtualGood[] GetGoods() {
				return new VirtualGood[]{ };
			}

			public VirtualCurrencyPack[] GetCurrencyPacks() {
				return new VirtualCurrencyPack[]{COIN_10000,COIN_50000,COIN_100000,COIN_200000};
			}
		
			public VirtualCategory[] GetCategories() {
				return new VirtualCategory[]{ };
			}
	
			public NonConsumableItem[] GetNonConsumableItems() {
				return new NonConsumableItem[]{ };
			}
    }
}
