/// <summary>
/// Game-wide constants: the starting balances, the debug switch and the PlayerPrefs keys.
/// </summary>
public class GameConfig {

	// Starting balances, for the bank and IS_GameGetSet alike.
	public const int InitialMoney = 1200;
	public const int InitialGold = 10;

	public const bool DEBUG = false;

	public const string KEY_ENABLE_VIBRATE = "EnableVibrate";
}
