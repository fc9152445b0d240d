using UnityEngine;

public class BankView : MonoBehaviour  {
	
	/// <summary>
	/// The money labels.
	/// </summary>
	public UILabel[] MoneyLabels;
	/// <summary>
	/// The gold labels.
	/// </summary>
	public UILabel[] GoldLabels;

	/// <summary>
	/// The log label.
	/// </summary>
	public UILabel LogLabel;

	/// <summary>
	/// The tween hide.
	/// </summary>
	public TweenScale TweenHide;

	/// <summary>
	/// The video popup.
	/// </summary>
	public WaitingVideoPopup WaitingVideoPopup;

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		// Touching Instance creates the bank and loads the saved balances if this is its first
		// use.
		BankManager.Instance.MoneyChangedNotification += OnMoneyChanged;
		BankManager.Instance.GoldChangedNotification += OnGoldChanged;

		// Events fire only on later changes, so the labels are filled once here.
		UpdateLabels (MoneyLabels, BankManager.Instance.Money.ToString ());
		UpdateLabels (GoldLabels, BankManager.Instance.Gold.ToString ());
	}

	/// <summary>
	/// Raises the destroy event.
	/// </summary>
	void OnDestroy()
	{
		// The bank outlives this view; without unsubscribing it would keep calling handlers of a
		// destroyed object.
		BankManager.Instance.MoneyChangedNotification -= OnMoneyChanged;
		BankManager.Instance.GoldChangedNotification -= OnGoldChanged;
	}

	/// <summary>
	/// Updates the labels.
	/// </summary>
	/// <param name="Labels">Labels.</param>
	/// <param name="value">Value.</param>
	void UpdateLabels(UILabel[] Labels, string value)
	{
		// A null array is skipped, but every element in it must be assigned.
		if (Labels != null) 
		{			
			for (int i = 0; i < Labels.Length; i++)
				Labels[i].text = value;
		}
	}

	/// <summary>
	/// Raises the money changed event.
	/// </summary>
	/// <param name="money">Money.</param>
	public void OnMoneyChanged(float money)
	{
		UpdateLabels (MoneyLabels, BankManager.Instance.Money.ToString ());
	}

	/// <summary>
	/// Raises the gold changed event.
	/// </summary>
	/// <param name="gold">Gold.</param>
	public void OnGoldChanged(float gold)
	{
		UpdateLabels (GoldLabels, BankManager.Instance.Gold.ToString ());
	}

	/// <summary>
	/// Shows the popup.
	/// </summary>
	public void ShowPopup()
	{
		TweenHide.PlayForward ();
	}

	/// <summary>
	/// Hides the popup.
	/// </summary>
	public void HidePopup()
	{
		// Plays the same tween backwards, so hiding mirrors the show animation.
		TweenHide.PlayReverse ();
	}

	/// <summary>
	/// Prints the log.
	/// </summary>
	/// <param name="log">Log.</param>
	void PrintLog(string log)
	{
		LogLabel.text = LogLabel.text + "\n" + log;
	}
}
