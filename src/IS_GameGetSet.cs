using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// Every field is static, so all instances of this class read and write one shared set of values;
/// creating a new instance never resets progress.
/// </summary>
public class IS_GameGetSet {

    // điểm số 
    private static int pointGame;
    
    // damage (sát thương hiện có)
    private static int damage;
    
    // zoom hiện có 
    private static int zoom;
   
    // value update damage ví dụ nếu upgrade 1 lần chỉ số này += 15 
    private static float upgradeDamage;
   
    // đạn trong 1 cái kẹp 
    private static int clip;

    // số đạn dự trữ 
    private static int ammo;

    // value update zoom 
    private static float upgradeZoom = 0f;
    
    // độ chính xác 
    private static float accuracy;

    // tiền của người chơi 
    private static int money = GameConfig.InitialMoney;

    // vàng của người chơi 
    private static int gold = GameConfig.InitialGold;
   
    // kiểm tra nhân vật hay chưa 
    private static bool setValue;
  
    // kiểm tra up zoom hay chưa 
    private static bool checkUpradeZoom;
   
    // kiểm tra up chính xác hay chưa 
    private static bool checkUpgradeAccurare;
   
    // kiểm tra up sát thương hay chưa 
    private static bool checkUpgradeDamage;
   
    // chỉ cho phép mở 1 lần 
    public static bool disableScript;
   
    // level up sat thuong
    private static int upGradeDamage;
  
    // tên 2 vũ khí 
    private static string primaryNameGun;
    
    /// <summary>
    /// Stays null until a caller assigns a name.
    /// </summary>
    private static string secondaryNameGun;

    // vũ khí của nguoi choi primary or secondary
    private static int playerGun;
    
    // là quay lại hay là tiếp theo  
    private static int btnNexBack;
    
    // là kiểm tra giã thuyết là thực hay ảo(ô trong sniperguild) 
    private static bool animationCheck;
   
    // thực hiện animation zoom chính xác 
    private static bool itweenAccuracy;
  
    // thực hiện animation damage
    private static bool itweenDamage;
   
    // kiểm tra ammo pack có nhấn dủ để upgrade hay ko 
    private static int ammpPack;
    
    // số level game 
    private static int level;
    
    // số max enemy trong màn chơi 
    private static int sum;

    // khai báo bên để đếm số enemy headshot 
    private static int headShotCount;
    
    // khai báo biến để dếm số enemy đã chết 
    private static int currentKillEnemy;
    
    // đếm số enemy hiện tại 
    private static int currentEnemyCount;
    //count current enemy when gameover
    private static int currentEnemyGameOver;
    //count headshot when gameover
    private static int headShotCountGameOver;

    // tiền thưởng 
    private static int gameOverMoney;
    // vàng thưởng 
    private static int gameOVerGold;

    // tính năng checkbest 
    private static float raycasthitDistance;
    
    // kíp hiệu dừng game khi pause 
    private static bool timePause;
    
    // đếm số lượng enemy đã tạo cho level1 
    private static int soLuongD1;
    
    // đếm số lượng enemy đã tạo cho lv 2 
    private static int soLuongD2;
    
    // lv3
    private static int soLuongD3;
   
    // lv4 
    private static int soLuongD4;

    // tạo số lượng enemy 
    private static float soDichDaDuocTao;

    // hiển thị bullet shot 
    private static int countBulletShots;

    // ngăn ko cho spam 
    private static bool zoomming;

    // số lượng enemy 100% ở lv1 
    private static int numbersEnemyD1;
   
    // số lượng enemy ở lv2
    private static int numbersEnemyD2;
    
    // số lượng enemy lv 3 
    private static int numbersEnemyD3;

    // số lượng enemy đc tạo ở lv4 
    private static int numbersEnemyD4;

    // dùng để biện luận có dang upragde ở vùng kia or vùng khác
    private static string nameGunUpgrade;

    // set vị trí tiếp theo để tạo enemy 
    private static int positionCreate;

    // tạo list 
    private static ArrayList listPosition = new ArrayList();
    
    // số enemy còn sống ở thời điểm đó 
    private static int numbersEnemyLive;

    // số lần kill enemy đạt đc chỉ trong màn chơi 
    private static int numbersKillEnemyPassLevel;
   
    // số lần head shot đạt được chỉ trong màn chơi 
    private static int numbersHeadshotEnemyPassLevel;

    // tiền bonus
    private static float moneyBonusPassLevel;
    /// <summary>
    /// Explicitly false, so a headshot bonus applies only once a caller sets it.
    /// </summary>
    private static bool checkHeadshotPassLevel = false;

    // set điểm best shot 
    private static float bestshotPassLevel;

    // chi phí đến upate 
    private static int damageMoneyUpgrade;
   
    // chi phí hỗ trợ update 
    private static int zoomMoneyUpgrade;

    // set max update damge 
    private static int maxDamageUpgrade;

    // maxZoomUpgrade
    private static int maxZoomUpgrade;

    // max upgrade accuracy 
    private static int maxAccuracyUpgrade;

    // giá trị update 
    private static float valueUpradeDamage;

    // value upate 
    private static float valueUpradeZoom;

    // value update accuracy 
    private static float valueUpgradeAccuracy;
    // value money up update
    private static float valueMoneyUpUpgradeDamage;
    private static float valueMoneyUpUpgradeZoom;
    private static float valueMoneyUpUpgradeAccuracy;

    // check time for rate
    private static System.DateTime timeForRate;

    private static bool checkSniperGun;
    #region Get,Set
    //point game
    public int PointGame
    {
        get { return pointGame; }
        set { pointGame = value; }
    }
    //damage
    public int Damage
    {
        get { return damage; }
        set { damage = value; }
    }
    //zoom
    public int Zoom
    {
        get { return zoom; }
        set { zoom = value; }
    }
    //update damage
    public float UpradeDamage
    {
        get { return upgradeDamage; }
        set { upgradeDamage = value; }
    }
    //clip shot
    public int Clip
    {
        get { return clip; }
        set { clip = value; }
    }
    //ammo
    public int Ammo
    {
        get { return ammo; }
        set { ammo = value; }
    }
    //update zoom
    public float UpgradeZoom
    {
        get { return upgradeZoom; }
        set { upgradeZoom = value; }
    }
    //accuracy update
    public float UpgradeAccuracy
    {
        // Backed by accuracy, not by a separate upgrade field, so setting UpgradeAccuracy changes
        // the current accuracy itself.
        get { return accuracy; }
        set { accuracy = value; }
    }
    //upgrade zoom
    public bool CheckUpgradeZoom
    {
        get { return checkUpradeZoom; }
        set { checkUpradeZoom = value; }
    }
    //upgrade accuracy
    public bool CheckUpgradeAccurare
    {
        get { return checkUpgradeAccurare; }
        set { checkUpgradeAccurare = value; }
    }
    //upgrade damage
    public bool CheckUpgradeDamage
    {
        get { return checkUpgradeDamage; }
        set { checkUpgradeDamage = value; }
    }
    //disable script
    public bool DisableScript
    {
        get { return disableScript; }
        set { disableScript = value; }
    }
    //money
    public int Money
    {
        get { return money; }
        set { money = value; }
    }
    //gold
    public int Gold
    {
        get { return gold; }
        set { gold = value; }
    }

    //upgrade damage
    public int UpGradeDamage
    {
        get { return upGradeDamage; }
        set { upGradeDamage = value; }
    }
    //name primary
    public string PrimaryNameGun
    {
        get { return primaryNameGun; }
        set { primaryNameGun = value; }
    }
    //name secondary
    public string SecondaryNameGun
    {
        get { return secondaryNameGun; }
        set { secondaryNameGun = value; }
    }
    //player using gun primary or secondary
    public int PlayerGun
    {
        get { return playerGun; }
        set { playerGun = value; }
    }
    //nextBack button in shop
    public int NextBack
    {
        get { return btnNexBack; }
        set { btnNexBack = value; }
    }
    //set value
    public bool SetValue
    {
        get { return setValue; }
        set { setValue = value; }
    }
    //animation for ispanel
    public bool AnimationChecck
    {
        get { return animationCheck; }
        set { animationCheck = value; }
    }
    //itween for accuracy
    public bool iTweenAccuracy
    {
        get { return itweenAccuracy; }
        set { itweenAccuracy = value; }
    }
    //itween for damage
    public bool iTweenDamage
    {
        get { return itweenDamage; }
        set { itweenDamage = value; }

    }
    // set value update
    public int AmmoPack
    {
        get { return ammpPack; }
        set { ammpPack = value; }
    }
    //set level
    public int Level
    {
        get { return level; }
        set { level = value; }
    }
    //set sum enemy for level
    public int Sum
    {
        get { return sum; }
        set { sum = value; }
    }
    //get kill enemy
    public int CurrentKillEnemy
    {
        get { return currentKillEnemy; }
        set { currentKillEnemy = value; }
    }
    public int HeadShotCount
    {
        get { return headShotCount; }
        set { headShotCount = value; }
    }
    /// <summary>
    /// Reads and writes the running count of current enemies.
    /// </summary>
    public int Seti
    {
        get { return currentEnemyCount; }
        set { currentEnemyCount = value; }
    }
    //property enemy when gameover
    public int CurrentEnemyGameOver
    {
        get { return currentEnemyGameOver; }
        set { currentEnemyGameOver = value; }
    }
    public int HeadShotCountGameOver
    {
        get { return headShotCountGameOver; }
        set { headShotCountGameOver = value; }
    }
    public int GameOverMoney
    {
        get { return gameOverMoney; }
        set { gameOverMoney = value; }
    }
    public int GameOverGold
    {
        get { return gameOVerGold; }
        set { gameOVerGold = value; }
    }
    //for checkbest
    public float GameOverBest
    {
        // Returns the raycast hit distance under the name GameOverBest.
        get { return raycasthitDistance; }
        set { raycasthitDistance = value; }
    }
    //event time for pause
    public bool PauseTime
    {
        get { return timePause; }
        set { timePause = value; }
    }
    //so luong d1
    public int SoLuongD1
    {
        get { return soLuongD1; }
        set { soLuongD1 = value; }
    }
    //so luong d2
    public int SoLuongD2
    {
        get { return soLuongD2; }
        set { soLuongD2 = value; }
    }
    //so luong D3
    public int SoLuongD3
    {
        get { return soLuongD3; }
        set { soLuongD3 = value; }
    }
    //so luong D4
    public int SoLuongD4
    {
        get { return soLuongD4; }
        set { soLuongD4 = value; }
    }
    // so dich da duoc tao
    public float SoDichDaDuocTao
    {
        get { return soDichDaDuocTao; }
        set { soDichDaDuocTao = value; }
    }
    // sung ban
    public int CountBulletShots
    {
        get { return countBulletShots; }
        set { countBulletShots = value; }
    }
    // kiem tra zoom
    public bool Zoomming
    {
        get { return zoomming; }
        set { zoomming = value; }
    }
    // number enemy d1
    public int NumbersEnemyD1
    {
        get { return numbersEnemyD1; }
        set { numbersEnemyD1 = value; }
    }
    //number enemy d2
    public int NumbersEnemyD2
    {
        get { return numbersEnemyD2; }
        set { numbersEnemyD2 = value; }
    }
    //number enemy d3
    public int NumbersEnemyD3
    {
        get { return numbersEnemyD3; }
        set { numbersEnemyD3 = value; }
    }
    //number enemy d4
    public int NumbersEnemyD4
    {
        get { return numbersEnemyD4; }
        set { numbersEnemyD4 = value; }
    }
    //name gun for gun upgrade
    public string NameGunUpgrade
    {
        get { return nameGunUpgrade; }
        set { nameGunUpgrade = value; }
    }
    //vi tri tiếp theo
    public int PositionCreate
    {
        get { return positionCreate; }
        set { positionCreate = value; }
    }
    /// <summary>
    /// Hands out the shared list itself, so changes made through it show up for every caller.
    /// </summary>
    public ArrayList ListPosion
    {
        get
        {
            return listPosition;
        }
    }
    // overide indexer
    public object this[int index]
    {
        get
        {
            return listPosition[index];
        }
        set
        {
            listPosition[index] = value;
        }
    }
    // so enemy con lai 
    public int NumbersEnemyLive
    {
        get { return numbersEnemyLive; }
        set { numbersEnemyLive = value; }
    }


    // tiền bonus
    public float MoneyBonusPassLevel
    {
        get { return moneyBonusPassLevel; }
        set { moneyBonusPassLevel = value; }
    }
    // so lan kill enemy trong màn chơi 
    public int NumbersKillEnemyPassLevel
    {
        get { return numbersKillEnemyPassLevel; }
        set { numbersKillEnemyPassLevel = value; }
    }
    // so lan headshot target 
    public int NumbersHeadshotEnemyPassLevel
    {
        get { return numbersHeadshotEnemyPassLevel; }
        set { numbersHeadshotEnemyPassLevel = value; }
    }
    //best shot pass level
    public float BestShotPassLevel
    {
        get { return bestshotPassLevel; }
        set { bestshotPassLevel = value; }
    }
    // cost up damage
    public int DamageMoneyUpgrade
    {
        get { return damageMoneyUpgrade; }
        set { damageMoneyUpgrade = value; }
    }
    // zoom cost 
    public int ZoomMoneyUpgrade
    {
        get { return zoomMoneyUpgrade; }
        set { zoomMoneyUpgrade = value; }
    }
    public int MaxDamageUpgrade
    {
        get { return maxDamageUpgrade; }
        set { maxDamageUpgrade = value; }
    }
    //max zoom
    public int MaxZoomUpgrade
    {
        get { return maxZoomUpgrade; }
        set { maxZoomUpgrade = value; }
    }
    //max accuracy
    public int MaxAccuracyUpgrade
    {
        get { return maxAccuracyUpgrade; }
        set { maxAccuracyUpgrade = value; }
    }
    //get value update
    public float ValueUpradeDamage
    {
        get { return valueUpradeDamage; }
        set { valueUpradeDamage = value; }
    }
    //get value zoom up
    public float ValueUpradeZoom
    {
        get { return valueUpradeZoom; }
        set { valueUpradeZoom = value; }
    }
    //value update
    public float ValueUpgradeAccuracy
    {
        get { return valueUpgradeAccuracy; }
        set { valueUpgradeAccuracy = value; }
    }
    public float ValueMoneyUpUpgradeDamage
    {
        get { return valueMoneyUpUpgradeDamage; }
        set { valueMoneyUpUpgradeDamage = value; }
    }
    public float ValueMoneyUpUpgradeZoom
    {
        get { return valueMoneyUpUpgradeZoom; }
        set { valueMoneyUpUpgradeZoom = value; }
    }
    public float ValueMoneyUpUpgradeAccuracy
    {
        get { return valueMoneyUpUpgradeAccuracy; }
        set { valueMoneyUpUpgradeAccuracy = value; }
    }
    public bool CheckHeadshotPassLevel
    {
        get { return checkHeadshotPassLevel; }
        set { checkHeadshotPassLevel = value; }
    }
    /*for rate time*/
    public static System.DateTime TimeForRate
    {
        get { return timeForRate; }
        set { timeForRate = value; }
    }
    //set checkSinperGun
    public static bool CheckSniperGun
    {
        get { return checkSniperGun; }
        set { checkSniperGun = value; }
    }

    #endregion
}
