using UnityEngine;



/// <summary>
/// đổi tiền sang vàng 
/// </summary>
public class IS_GameExchange : MonoBehaviour {

 private int gold;  // số vàng user đang có 
 private int money;  // số tiền muốn đổi
 public GameObject LBGold; // nhãn hiển thị vàng 
 public GameObject Dialog; // hộp thoại 
 public int[] Money; // tiền khi đổi vào vàng

 void Start () {
     ExchangeX1();
	}

    /// <summary>
    /// Each preset sets the gold cost and the money paid out for it, and only updates the label;
    /// nothing is spent until Exchange runs.
    /// </summary>
    public void ExchangeX1()
    {
        gold = 1;
        // Money[0] to Money[6] pair with the 1, 2, 5, 10, 20, 30 and 40 gold presets, so the array
        // needs at least seven entries.
        money = Money[0];
        LBGold.GetComponent<UILabel>().text = gold.ToString();
    }
    public void ExchangeX2()
    {
        gold = 2;
        money = Money[1];
        LBGold.GetComponent<UILabel>().text = gold.ToString();
    }
    public void ExchangeX5()
    {
        gold = 5;
        money = Money[2];
        LBGold.GetComponent<UILabel>().text = gold.ToString();
    }
    public void ExchangeX10()
    {
        gold = 10;
        money = Money[3];
        LBGold.GetComponent<UILabel>().text = gold.ToString();
    }
    public void ExchangeX20()
    {
        gold = 20;
        money = Money[4];
        LBGold.GetComponent<UILabel>().text = gold.ToString();
    }
    public void ExchangeX30()
    {
        gold = 30;
        money = Money[5];
        LBGold.GetComponent<UILabel>().text = gold.ToString();
    }
    public void ExchangeX40()
    {
        gold = 40;
        money = Money[6];
        LBGold.GetComponent<UILabel>().text = gold.ToString();
    }
   
    /// <summary>
    /// Spends the chosen gold and credits the paired money only when the bank holds at least that
    /// much gold; otherwise it only shows the dialog.
    /// </summary>
    public void Exchange()
    {
        // đổi vàng 
        if (BankManager.Instance.Gold >= gold)
        {
            BankManager.Instance.Gold -= gold;
            BankManager.Instance.Money += money;
        }
        else
        {
        // bật lên dialog , thông báo ko đủ tiền 
            Dialog.SetActive(true);
        }

    }
}
