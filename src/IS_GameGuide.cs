/*
 * Runs a first-launch guide that moves an arrow sprite from button to button and brings each
 * target button's panel forward. Start caches the UI camera and every button's UIPanel, and all
 * handlers depend on that cache, so Start must run before any of them. The guide stays active
 * while the PlayerPrefs key "FirtsGame" is not 1. BtnPlay stores 1 there, and after that Start and
 * the guarded handlers do nothing. Each handler places the arrow at a fixed viewport point and
 * sets the target panel's depth to 31.
 */
using UnityEngine;

public class IS_GameGuide : MonoBehaviour {

   
 public GameObject UICamera; 

 private Camera uiCamera;
 public GameObject Arrow;

 public GameObject btnPlay;
 public GameObject btnBuy;
 public GameObject btnEquipPrimaryGun;
 public GameObject btnEquipSecondaryGun;
 public GameObject btnAUG;
 public GameObject NextShop;
 public GameObject NextUpgrade;
 public GameObject Play;
 public GameObject BackUpgrade;
 public GameObject BackShop;
 public GameObject Shop;
 public GameObject btnPlayShop;

    //panel
 private UIPanel panelBtnPlay;
 private UIPanel panelBtnBuy;
 private UIPanel panelBtnEquipPrimaryGun;
 private UIPanel panelBtnEquipSecondaryGun;
 private UIPanel panelBtnAUG;
 private UIPanel panelBtnNextShop;
 private UIPanel panelBtnNextUpgarde;
 private UIPanel panelBtnPlayGame;
 private UIPanel panelBtnBackShop;
 private UIPanel panelBtnBackUpgrade;
 private UIPanel panelBtnShop;
 private UIPanel panelBtnPlayShop;
	// Use this for initialization
	void Start () {
        // ViewportToWorldPoint takes x and y as screen fractions, so (0.96, 0.8) sits near the
        // top-right corner whatever the resolution.
        uiCamera = UICamera.camera;
        panelBtnPlay= btnPlay.GetComponent<UIPanel>();
        panelBtnBuy=btnBuy.GetComponent<UIPanel>();
        panelBtnEquipPrimaryGun=btnEquipPrimaryGun.GetComponent<UIPanel>();
        panelBtnEquipSecondaryGun=btnEquipSecondaryGun.GetComponent<UIPanel>();
        panelBtnAUG=btnAUG.GetComponent<UIPanel>();
        panelBtnNextShop=NextShop.GetComponent<UIPanel>();
        // NextUpgrade may be left unassigned; then its panel stays null and BtnNextUpgarde only
        // moves the arrow.
        if (NextUpgrade != null)
            panelBtnNextUpgarde=NextUpgrade.GetComponent<UIPanel>();
        panelBtnPlayGame=Play.GetComponent<UIPanel>();
        panelBtnBackShop=BackShop.GetComponent<UIPanel>();
        panelBtnBackUpgrade=BackUpgrade.GetComponent<UIPanel>();
        panelBtnShop=Shop.GetComponent<UIPanel>();
        panelBtnPlayShop=btnPlayShop.GetComponent<UIPanel>();
        // An unset key reads as 0, so this branch runs on first launch and again until BtnPlay
        // stores 1.
        if (PlayerPrefs.GetInt("FirtsGame") == 0)
        {
            Arrow.transform.position = uiCamera.ViewportToWorldPoint(new Vector3(0.96f, 0.8f, 0));
            // A 180° turn about z flips the arrow. Buy, BtnPlayGame and BtnPlayShop turn it back
            // to 0°.
            Arrow.transform.localRotation = Quaternion.Euler(0f, 0f, 180f);
            // Depth 31 draws this panel above panels of lower depth, which highlights the button
            // the arrow points at.
            panelBtnShop.depth = 31;
           
        }
	}

    /// <summary>
    /// Buy, Equip and BtnNext have no FirtsGame check, so they keep moving the arrow and raising
    /// depths after the guide has ended.
    /// </summary>
    public void Buy()
    {
        Arrow.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
        Arrow.transform.position = uiCamera.ViewportToWorldPoint(new Vector3(0.52f, 0.3f, 0));
        panelBtnBuy.depth = 31;
    }
    public void Equip()
    {
        Arrow.transform.position = uiCamera.ViewportToWorldPoint(new Vector3(0.68f, 0.25f, 0));
        panelBtnEquipPrimaryGun.depth = 31;
    }
    public void BtnNext()
    {
        Arrow.transform.position = uiCamera.ViewportToWorldPoint(new Vector3(0.91f, 0.2f, 0));
         panelBtnNextShop.depth =31;
    }
    public void BtnNextUpgarde()
    {
        if (PlayerPrefs.GetInt("FirtsGame") != 1)
        {
            Arrow.transform.position = uiCamera.ViewportToWorldPoint(new Vector3(0.7f, 0.2f, 0));
            if (panelBtnNextUpgarde != null)
                panelBtnNextUpgarde.depth = 31;
        }
    }
    public void BtnPlay()
    {
        if (PlayerPrefs.GetInt("FirtsGame") != 1)
        {
            Arrow.transform.position = uiCamera.ViewportToWorldPoint(new Vector3(0.87f, 0.25f, 0));
            panelBtnPlayGame.depth = 31;
            // After this, Start skips its setup and every guarded handler returns without change.
            PlayerPrefs.SetInt("FirtsGame", 1);
        }
        
    }
    public void BtnBackShop()
    {
        if (PlayerPrefs.GetInt("FirtsGame") != 1)
        {
            Arrow.transform.localRotation = Quaternion.Euler(0f, 0f, 180f);
            Arrow.transform.position = uiCamera.ViewportToWorldPoint(new Vector3(0.96f, 0.8f, 0));
            panelBtnBackShop.depth = 31;
        }
           
    }

    public void BtnBackUpgrade()
    {
        if (PlayerPrefs.GetInt("FirtsGame") != 1)
        {
            // Targets the same point and panel as BtnPlay but leaves FirtsGame unset.
            Arrow.transform.position = uiCamera.ViewportToWorldPoint(new Vector3(0.87f, 0.25f, 0));
            panelBtnPlayGame.depth = 31;
        }
        
    }

    public void BtnPlayGame()
    {
        if (PlayerPrefs.GetInt("FirtsGame") != 1)
        {
            Arrow.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
            Arrow.transform.position = uiCamera.ViewportToWorldPoint(new Vector3(0.625f, 0.25f, 0));
            panelBtnPlay.depth = 31;
            // Dropping the shop panel to 15 undoes the 31 set in Start, so the play button stands
            // out instead.
            panelBtnShop.depth = 15;
        }
    }

    public void BtnPlayShop()
    {
        if (PlayerPrefs.GetInt("FirtsGame") != 1)
        {
            Arrow.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
            Arrow.transform.position = uiCamera.ViewportToWorldPoint(new Vector3(0.92f, 0.4f, 0));
            panelBtnPlayShop.depth = 31;
            panelBtnBackShop.depth = 15;
        }
    }
}
