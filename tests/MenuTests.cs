using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    (BankView view, UILabel money, UILabel gold) Bank()
    {
        GameObject o = Inactive("Bank");
        BankView view = o.AddComponent<BankView>();
        view.MoneyLabels = new[] { new GameObject("Money").AddComponent<UILabel>() };
        view.GoldLabels = new[] { new GameObject("Gold").AddComponent<UILabel>() };
        view.TweenHide = o.AddComponent<TweenScale>();
        view.TweenHide.from = Vector3.zero;
        o.SetActive(true);
        return (view, view.MoneyLabels[0], view.GoldLabels[0]);
    }

    IS_GameExchange Exchange(GameObject dialog)
    {
        GameObject o = Inactive("Exchange");
        IS_GameExchange exchange = o.AddComponent<IS_GameExchange>();
        exchange.LBGold = new GameObject("LBGold");
        exchange.LBGold.AddComponent<UILabel>();
        exchange.Dialog = dialog;
        exchange.Money = new[] { 100, 220, 600, 1300, 2800, 4500, 6400 };
        o.SetActive(true);
        Frames(1);
        return exchange;
    }

    [Fact]
    public void BankSavesNotifiesAndFillsTheViewLabels()
    {
        PlayerPrefs.SetFloat("GOLD", 7);
        var (view, money, gold) = Bank();
        float notified = -1;
        BankManager.Instance.MoneyChangedNotification += m => notified = m;
        Assert.Null(money.text);
        Frames(1);
        Assert.Equal(("1200", "7"), (money.text, gold.text));

        BankManager.Instance.Money += 50;
        Assert.Equal((1250f, "1250", 1250f), (notified, money.text, PlayerPrefs.GetFloat("Money")));

        view.ShowPopup();
        Frames(10);
        Assert.Equal(1, view.transform.localScale.x);
        view.HidePopup();
        Frames(10);
        Assert.Equal(0, view.transform.localScale.x);
    }

    [Fact]
    public void ExchangeSpendsGoldForThePairedMoney()
    {
        Bank();
        IS_GameExchange exchange = Exchange(new GameObject("Dialog"));
        Assert.Equal("1", exchange.LBGold.GetComponent<UILabel>().text);
        exchange.ExchangeX5();
        exchange.Exchange();
        Assert.Equal(("5", 1800f, 5f), (exchange.LBGold.GetComponent<UILabel>().text, BankManager.Instance.Money, BankManager.Instance.Gold));
    }

    [Fact]
    public void ExchangeWithTooLittleGoldShowsDialogAndKeepsBalances()
    {
        GameObject dialog = new GameObject("Dialog");
        dialog.SetActive(false);
        IS_GameExchange exchange = Exchange(dialog);
        exchange.ExchangeX40();
        exchange.Exchange();
        Assert.True(dialog.activeSelf);
        Assert.Equal((1200f, 10f), (BankManager.Instance.Money, BankManager.Instance.Gold));
    }
}
