/*
 * Holds the player's currencies, unlock flags, Facebook ID and auth in public fields that are
 * mirrored to persistent key-value storage through the DynamicBase Get and Set helpers. The
 * constructor loads every field from storage. Each setter updates its field and writes its key.
 * Currency and unlock setters also notify EventCenter listeners with the new value. Currency
 * setters clamp against maxima from ConfigDataManager, and construction reads Start_Energy, so
 * config rows must be loaded before Init runs.
 */
using UnityEngine;
using EvtaRio.Library;
using Leaf.Event;

namespace Leaf.Data {
	/// <summary>
	/// 用戶可變動的數據
	/// </summary>
	public class PlayerDataDynamic : DynamicBase {

		/// <summary>
		/// Shared instance that each Init call replaces; it stays null until Init runs.
		/// </summary>
		public static PlayerDataDynamic Instance;

		/// <summary>
		/// Storage key names; renaming one leaves values that were already saved under the old key
		/// unread.
		/// </summary>
		const string COIN_KEY = "COIN_KEY";
		const string KEY_KEY = "KEY_KEY";
		const string TIP_KEY = "TIP_KEY";
		const string ENERGY_KEY = "ENERGY_KEY";
		const string LEAF_KEY = "LEAF_KEY";
		const string SKIP_KEY = "SKIP_KEY";
        const string VIP_KEY = "VIP_KEY";

        const string FB_KEY = "FB_KEY";
        const string AUTH_KEY = "AUTH_KEY";


        const string TEST_KEY = "TEST_KEY";

		public int coinAmount = 0;
		public int keyAmount = 0;
		public int tipAmount = 0;
		public int energyAmount = 0;
		public int leafAmount = 0;

		public bool unlockSkip = false;

        public bool unlockVip = false;

        public string facebookID = string.Empty;
        public string auth = string.Empty;

        /// <summary>
        /// The player counts as linked when the stored Facebook ID is non-empty;
        /// SetFacebookID(string.Empty) unlinks.
        /// </summary>
        public bool IsLoginFacebook {
            get {
                return (!string.IsNullOrEmpty(this.facebookID));
            }
        }

		public static void Init() {
			Instance = new PlayerDataDynamic();
		}

		public PlayerDataDynamic() {
			this.InitPlayer();
		}

		/// <summary>
		/// Only the currency and unlock keys are deleted: FB_KEY, AUTH_KEY and TEST_KEY remain, and
		/// the in-memory fields keep their values until a setter or a new instance reloads them.
		/// </summary>
		public void Clean() {
            this.DeleteKey(VIP_KEY);
			this.DeleteKey(SKIP_KEY);
			this.DeleteKey(LEAF_KEY);
			this.DeleteKey(ENERGY_KEY);
			this.DeleteKey(KEY_KEY);
			this.DeleteKey(TIP_KEY);
			this.DeleteKey(COIN_KEY);
		}

		public void SetCoin(int coin) {
			// Clamped to the range 0 to Coin_Amount_Max before saving; with a max of 999,
			// SetCoin(1200) stores 999 and SetCoin(-5) stores 0, and listeners receive the clamped
			// value.
			coin = Mathf.Clamp(coin, 0, ConfigDataManager.Instance.Find("Coin_Amount_Max").GetValueToInt());
			this.coinAmount = coin;
			this.SetInt(COIN_KEY, this.coinAmount);
			EventCenter<LeafEvent.EventType, object>.Notify(LeafEvent.EventType.ChangedCoin, this.coinAmount);
		}

		public void SetKey(int key) {
			key = Mathf.Clamp(key, 0, ConfigDataManager.Instance.Find("Key_Amount_Max").GetValueToInt());
			this.keyAmount = key;
			this.SetInt(KEY_KEY, this.keyAmount);
			EventCenter<LeafEvent.EventType, object>.Notify(LeafEvent.EventType.ChangedKey, this.keyAmount);
		}

		public void SetTip(int tip) {
			tip = Mathf.Clamp(tip, 0, ConfigDataManager.Instance.Find("Tip_Amount_Max").GetValueToInt());
			this.tipAmount = tip;
			this.SetInt(TIP_KEY, this.tipAmount);
			EventCenter<LeafEvent.EventType, object>.Notify(LeafEvent.EventType.ChangedTip, this.tipAmount);
		}

        public void SetEnergy(int energy)
        {
            energy = Mathf.Clamp(energy, 0, ConfigDataManager.Instance.Find("Energy_Amount_Max").GetValueToInt());
            this.energyAmount = energy;
            this.SetInt(ENERGY_KEY, this.energyAmount);
            EventCenter<LeafEvent.EventType, object>.Notify(LeafEvent.EventType.ChangedEnergy, this.energyAmount);
        }

        public void SetLeaf(int leaf)
        {
            leaf = Mathf.Clamp(leaf, 0, ConfigDataManager.Instance.Find("Leaf_Amount_Max").GetValueToInt());
            this.leafAmount = leaf;
            this.SetInt(LEAF_KEY, this.leafAmount);
            EventCenter<LeafEvent.EventType, object>.Notify(LeafEvent.EventType.ChangedLeaf, this.leafAmount);
        }

        /// <summary>
        /// Unlock flags are not clamped; they are saved and broadcast exactly as given.
        /// </summary>
        public void SetSkip(bool skip)
        {
            this.unlockSkip = skip;
            this.SetBool(SKIP_KEY, this.unlockSkip);
            EventCenter<LeafEvent.EventType, object>.Notify(LeafEvent.EventType.ChangedSkip, this.unlockSkip);
        }

        public void SetVip(bool vip)
        {
            this.unlockVip = vip;
            this.SetBool(VIP_KEY, this.unlockVip);
            EventCenter<LeafEvent.EventType, object>.Notify(LeafEvent.EventType.ChangedVip, this.unlockVip);
        }

        public int GetCoin()
        {
            return this.GetInt(COIN_KEY, 0);
        }

        public int GetKey()
        {
            return this.GetInt(KEY_KEY, 0);
        }

        public int GetTip()
        {
            return this.GetInt(TIP_KEY, 0);
        }

        public int GetEnergy()
        {
            // With no saved energy, the player starts at the Start_Energy config value rather than
            // 0; that config row is looked up even when a saved value exists.
            return this.GetInt(ENERGY_KEY, ConfigDataManager.Instance.Find("Start_Energy").GetValueToInt());
        }

        public int GetLeaf()
        {
            return this.GetInt(LEAF_KEY, 0);
        }

        public bool GetSkip()
        {
            return this.GetBool(SKIP_KEY, false);
        }

        public bool GetVip()
        {
            return this.GetBool(VIP_KEY, false);
        }

        /// <summary>
        /// The Facebook ID and auth are persisted without sending any event.
        /// </summary>
        public void SetFacebookID(string facebookID)
        {
            this.facebookID = facebookID;
            this.SetString(FB_KEY, this.facebookID);
        }

        public void SetAuth(string auth)
        {
            this.auth = auth;
            this.SetString(AUTH_KEY, this.auth);
        }

        public string GetFacebookID()
        {
            return this.GetString(FB_KEY, string.Empty);
        }

        public string GetAuth()
        {
            return this.GetString(AUTH_KEY, string.Empty);
        }

        public int GetTest()
        {   
            return this.GetInt(TEST_KEY, 0);
        }

        public void SetTest(int test)
        {
            this.SetInt(TEST_KEY, test);
        }

        /// <summary>
        /// Loads every field from storage; currency values are not clamped here, only in the
        /// setters.
        /// </summary>
        private void InitPlayer() {
			this.coinAmount = this.GetCoin();
			this.keyAmount = this.GetKey();
			this.tipAmount = this.GetTip();
			this.energyAmount = this.GetEnergy();
			this.leafAmount = this.GetLeaf();
			this.unlockSkip = this.GetSkip();
			this.unlockVip = this.GetVip();
            this.facebookID = this.GetFacebookID();
            this.auth = this.GetAuth();
        }
	}
}
