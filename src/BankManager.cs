using UnityEngine;

/// <summary>
/// Single shared bank; the constructor is private, so balances are only reached through Instance.
/// </summary>
public class BankManager {

	const string KEY_MONEY = "Money";
	const string KEY_GOLD = "GOLD";

	/// <summary>
	/// The is money changed notification.
	/// </summary>
	public delegate void MoneyChanged(float money);
	/// <summary>
	/// The Money changed notification.
	/// </summary>
	public event MoneyChanged MoneyChangedNotification;

	/// <summary>
	/// The is gold changed notification.
	/// </summary>
	public delegate void GoldChanged(float gold);
	/// <summary>
	/// The gold changed notification.
	/// </summary>
	public event GoldChanged GoldChangedNotification;

	private static BankManager _Instance;

	private float _Money;
	private float _Gold;

	/// <summary>
	/// Initializes a new instance of the <see cref="BankManager"/> class.
	/// </summary>
	BankManager (float money, float gold)
	{
		// Assigning through the setters writes the loaded values back to PlayerPrefs; no listener
		// can be attached yet, so nothing is notified.
		Money = money;
		Gold = gold;
	}

	/// <summary>
	/// Gets the instance.
	/// </summary>
	/// <value>The instance.</value>
	public static BankManager Instance 
	{ 
		get		
		{
			// Created on first access; stored keys win, and GameConfig values apply only when a
			// key is absent.
			if (_Instance == null) 
			{
				//Create a new Bank manager with values from PlayerPrefs
				float money = PlayerPrefs.GetFloat(KEY_MONEY, GameConfig.InitialMoney);
				float gold = PlayerPrefs.GetFloat(KEY_GOLD, GameConfig.InitialGold);

				_Instance = new BankManager (money, gold);
			}
			return _Instance; 
		} 
	}

	/// <summary>
	/// Gets or sets the money.
	/// </summary>
	/// <value>The money.</value>
	public float Money {
		get {
			return _Money;
		}
		set {
			_Money = value;

			//Save amount in the PlayerPrefs
			PlayerPrefs.SetFloat (KEY_MONEY, _Money);
			PlayerPrefs.Save ();

			// Listeners get the new value only after it has been saved.
			if (MoneyChangedNotification != null)
				MoneyChangedNotification (_Money);
		}
	}

	/// <summary>
	/// Gets or sets the gold.
	/// </summary>
	/// <value>The gold.</value>
	public float Gold {
		get {
			return _Gold;
		}
		set {
			_Gold = value;

			//Save amount in the PlayerPrefs
			PlayerPrefs.SetFloat (KEY_GOLD, _Gold);
			PlayerPrefs.Save ();

			if (GoldChangedNotification != null)
				GoldChangedNotification (_Gold);
		}
	}
}
