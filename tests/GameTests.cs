using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : SceneTest
{
    static IS_GameEnemyStatus[] Enemies() => Object.FindObjectsOfType<IS_GameEnemyStatus>();

    IS_GameEnemyStatus SpawnD1()
    {
        IS_GameCreateEnemyNew spawner = Program.StartLevel(3);
        Frames(1);
        spawner.CreateEnemyD1();
        Frames(1);
        return Enemies()[0];
    }

    [Fact]
    public void MapStartAppliesTheSavedMapAndVolumes()
    {
        PlayerPrefs.SetFloat("ISSniperMusic", 0.5f);
        PlayerPrefs.SetFloat("ISSniperAudioSystem", 0.3f);
        PlayerPrefs.SetInt("SaveMaps", 1);
        Screen.fullScreen = false;
        GameObject o = Program.Inactive("FullScreen");
        IS_GameFullScreenOnAndroid start = o.AddComponent<IS_GameFullScreenOnAndroid>();
        start.Maps = new[] { Program.Inactive("Map_1"), Program.Inactive("Map_2") };
        start.uiPlaySound = new[] { new GameObject("Button").AddComponent<UIPlaySound>() };
        o.SetActive(true);
        Frames(1);
        Assert.Equal((0.5f, "ISSniperMusicTheme"), (AudioController.categoryVolumes["ISSniperMusic"], AudioController.music));
        Assert.Equal((false, true, 0.3f, true), (start.Maps[0].activeSelf, start.Maps[1].activeSelf, start.uiPlaySound[0].volume, Screen.fullScreen));
    }

    [Fact]
    public void EnemyCountsFollowTheLevel()
    {
        IS_GameCountEnemyNew count = new GameObject("Count").AddComponent<IS_GameCountEnemyNew>();
        Assert.Equal((4, 1, 0, 0), (count.SoLuongD1(1), count.SoLuongD2(1), count.SoLuongD3(1), count.SoLuongD4(1)));
        Assert.Equal((4, 1, 2, 2), (count.SoLuongD1(6), count.SoLuongD2(6), count.SoLuongD3(6), count.SoLuongD4(6)));
    }

    [Fact]
    public void SpawnerSpawnsAtTheListedPointsOnTimers()
    {
        IS_GameCreateEnemyNew spawner = Program.StartLevel(3);
        Frames(1);
        spawner.CreateEnemyD2Repeat(3);
        Frames(1);
        Assert.Equal(spawner.PositionCreate[2].transform.position, Enemies()[0].transform.position);
        Frames(29);
        Assert.Single(Enemies());
        spawner.CreateEnemyD1Repeat(3);
        Frames(61);
        Assert.Equal(3, Enemies().Count(e => e.IDEnemy == 1));
        spawner.CancelRepeatingCreateEnemyD1();
        Frames(60);
        Assert.Equal(4, Enemies().Length);
    }

    [Fact]
    public void SpawnIndexWrapsAfter11()
    {
        IS_GameCreateEnemyNew spawner = Program.StartLevel(3);
        Frames(1);
        for (int i = 0; i < 11; i++) spawner.CreateEnemyD3();
        Assert.Equal(0, getset.PositionCreate);
        spawner.CreateEnemyD4();
        Assert.Equal(1, getset.PositionCreate);
    }

    [Fact]
    public void EnemyFiresRunsToLurkAndDiesPayingItsBonus()
    {
        getset.NumbersEnemyD1 = 0;
        IS_GameEnemyStatus enemy = SpawnD1();
        Assert.Equal((1, 1), (getset.NumbersEnemyLive, getset.NumbersEnemyD1));
        AudioController.played.Clear();
        Frames(25);
        Assert.Equal(enemy.Shots, AudioController.played.Count);
        Frames(56);
        Vector3 lurk = GameObject.Find("Posion_1").transform.position;
        Assert.Equal(lurk, enemy.transform.position);

        enemy.ApplyDame(20);
        Assert.Equal(0.6f, enemy.HealthBar.GetComponent<UISlider>().value);
        enemy.ApplyDame(40);
        Assert.Equal((0f, 1210f, 0), (enemy.HealthBar.GetComponent<UISlider>().value, BankManager.Instance.Money, getset.NumbersEnemyLive));
        Assert.Equal("1", GameObject.Find("lbKillEnemyLevel").GetComponent<UILabel>().text);
        Assert.Equal(1 - 1f / getset.Sum, GameObject.Find("slCountKillEnemy").GetComponent<UISlider>().value);
        Assert.Equal("+10$", Object.FindObjectsOfType<HUDText>()[0].shown.Single());
        Frames(49);
        Assert.True(enemy.gameObject);
        Frames(2);
        Assert.False(enemy.gameObject);
    }

    [Fact]
    public void HitAfterDeathPaysNothing()
    {
        IS_GameEnemyStatus enemy = SpawnD1();
        enemy.ApplyDame(100);
        enemy.ApplyDame(100);
        Assert.Equal((1210f, 1), (BankManager.Instance.Money, getset.CurrentKillEnemy));
    }

    [Fact]
    public void RunningEnemySlowedByAHitGetsSpeed4Back()
    {
        NavMeshAgent agent = SpawnD1().GetComponent<NavMeshAgent>();
        agent.GetComponent<IS_GameEnemyStatus>().ApplyDame(10);
        Assert.Equal(0, agent.speed);
        Frames(12);
        Assert.Equal(4, agent.speed);
    }

    [Fact]
    public void GunsAreMountedByNameAndMissingOnesSkipped()
    {
        getset.PrimaryNameGun = "AUG";
        getset.SecondaryNameGun = "M4A1";
        GameObject mount = new GameObject("GunMount");
        mount.transform.position = new Vector3(1, 2, 3);
        IS_GameCreateGun guns = mount.AddComponent<IS_GameCreateGun>();
        Frames(1);
        Assert.Null(guns.SecondaryGun);
        Transform gun = GameObject.Find("AUG(Clone)").transform;
        Assert.Equal((mount.transform, mount.transform.position), (gun.parent, gun.position));
    }

    GameObject Marker()
    {
        IS_GameCreateEnemyNew spawner = Program.StartLevel(3);
        Frames(1);
        spawner.CreateEnemyD2();
        return Enemies()[0].GetComponent<IS_GameDetectEnemy>().TtReport;
    }

    [Fact]
    public void MarkerShowsInViewFadesInFacesTheCameraAndHides()
    {
        GameObject marker = Marker();
        Frames(2);
        Assert.True(marker.activeSelf);
        Frames(10);
        Transform camera = GameObject.Find("FPSCamera").transform;
        float distance = Vector3.Distance(marker.transform.position, camera.position);
        Assert.Equal((1f, distance * 0.02f), (marker.GetComponent<TweenAlpha>().value, marker.transform.localScale.x));
        Assert.True(Vector3.Distance(marker.transform.position + marker.transform.forward * distance, camera.position) < 0.01f);
        marker.transform.parent.GetComponent<IS_GameDetectEnemy>().Hide();
        Assert.False(marker.activeSelf);
    }

    [Fact]
    public void MarkerStaysHiddenOutsideItsBounds()
    {
        GameObject marker = Marker();
        GameObject.Find("FPSCamera").transform.rotation = Quaternion.Euler(0, 90, 0);
        Frames(5);
        Assert.False(marker.activeSelf);
    }

    [Fact]
    public void WalkerFollowsItsRouteThenIdles()
    {
        Program.StartLevel(3);
        Vector3 spawn = GameObject.Find("Posion_2").transform.position;
        pathdemo walker = Program.Walker(spawn);
        Frames(1);
        Assert.Equal(spawn, walker.path[0]);
        Assert.Contains(walker.path[1], new[] { GameObject.Find("9").transform.position, GameObject.Find("13").transform.position });
        Assert.True(walker.animation.IsPlaying("2Phoenix_Fixed_60_Walk"));
        Frames(101);
        Assert.Equal(walker.path[3], walker.transform.position);
        Assert.True(walker.animation.IsPlaying("1Phoenix_Fixed_60_Idle"));
    }

    ZombieAnimator Zombie()
    {
        ZombieAnimator zombie = Program.Zombie();
        Frames(1);
        return zombie;
    }

    [Fact]
    public void ZombieCallsSetTheirTriggers()
    {
        ZombieAnimator zombie = Zombie();
        zombie.activeAnimator();
        zombie.Hurt();
        Animator animator = zombie.GetComponent<Animator>();
        Assert.True(animator.GetBool("run") && animator.GetBool("Hurt"));
    }

    [Fact]
    public void ActiveDeadClearsAPendingCrouch()
    {
        ZombieAnimator zombie = Zombie();
        zombie.activeCrouch();
        zombie.activeDead();
        Animator animator = zombie.GetComponent<Animator>();
        Assert.Equal((false, true), (animator.GetBool("crouch"), animator.GetBool("die")));
    }
}
