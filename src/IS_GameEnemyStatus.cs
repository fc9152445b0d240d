/*
 * Runs one enemy's combat and damage. Start records the enemy in the IS_GameGetSet counters by
 * IDEnemy and sets up its damage pool. Update rerolls a random target every 5 seconds and rolls
 * every TimeWait seconds whether to fire a burst. It fires the burst at 0.1-second spacing and
 * reloads after clipSize shots. ApplyDame draws down the pool and drives the health bar. On the
 * hit that empties the pool, it does the death bookkeeping, pays money and updates the kill HUD.
 */
using UnityEngine;
using System.Collections;

public class IS_GameEnemyStatus : MonoBehaviour {
	
	public int IDEnemy;
	public int hp;
	public int amor;
	public int Shots = 3;
	public float TimeWait = 2;
	
	Vector3 moveDirection = Vector3.zero;
	bool checkDie = true;
	private int fullPool = 0;
	private int sum = 0;
	public ZombieAnimator EnemyAnimation;
	
	public GameObject HealthBar;
	public GameObject Bullet;
	private int fifthOfPool;
	GameObject Player;
	public GameObject Point;
	
	private float timeCreatePosition = 1;
	float timeShot = 0f;
	int shots;
	float timeWait;
	bool boolShot = false;
	bool oneCheck = true;
	public int percentShot;
	public float PercentAccuracy;
	IS_GameGetSet getset = new IS_GameGetSet();
	int fifthsLeft = 10;
	Vector3 targetPosition;
	IS_GameNavEnemy navMesh;
	
	int clip;
	int clipSize;
	
	public GameObject targetPosiotion1;
	public GameObject HUDMoneyBonus;
	
	NavMeshAgent agent;
	
	IS_GameAnimationEnemy anim;
	
	// Use this for initialization
	void Start () {
		agent = gameObject.GetComponent<NavMeshAgent>();
		getset.NumbersEnemyLive ++;
		// The int overload excludes the maximum, so 6 to 11 shots go out between reloads.
		clipSize = Random.Range(6,12);
		navMesh = gameObject.GetComponent<IS_GameNavEnemy>();
		timeWait = TimeWait;
		// Health and armour form one pool. fifthOfPool is a fifth of it, so fifthsLeft runs 5 down
		// to 0. A pool under 5 makes fifthOfPool zero and the division in ApplyDame fail.
		sum = hp + amor;
		fullPool = sum;
		fifthOfPool = fullPool/5;
		Player = GameObject.Find("Player");
		targetPosition = new Vector3(Random.Range(-20,10),0,Random.Range(3,70));
		targetPosiotion1 = GameObject.Find("Posion_1");
		if(IDEnemy == 1){
			getset.NumbersEnemyD1++;
		}
		if(IDEnemy == 2){
			getset.NumbersEnemyD2++;
		}
		if(IDEnemy == 3){
			getset.NumbersEnemyD3++;
		}
		if(IDEnemy == 4){
			getset.NumbersEnemyD4++;
		}
		anim = gameObject.GetComponent<IS_GameAnimationEnemy>();
	}
	
	// Update is called once per frame
	void Update () {
		
		timeCreatePosition -= Time.deltaTime;
		
		if(timeCreatePosition <= 0)
		{
			targetPosition = new Vector3(Random.Range(-20,10),0,Random.Range(3,70));
			timeCreatePosition = 5;
		}
		
		CharacterController controller = GetComponent<CharacterController>();
		
		if(!controller.isGrounded)
		{
			
		}
		
		if(controller.isGrounded)
		{

		}
		
		timeShot += Time.deltaTime;
		timeWait -= Time.deltaTime;
		
		// A burst fires one bullet per pass once 0.1 s has passed since the last shot, while shots
		// remain, the enemy is alive and no hit or reload clip is playing.
		if(timeShot >= 0.1f && shots > 0 && checkDie
			&& !animation.IsPlaying("6Phoenix_Fixed_60_Hit_from_front")
			&& !animation.IsPlaying("14Phoenix_Fixed_60_Reload_standing")
			&& !animation.IsPlaying("13Phoenix_Fixed_60_Reload_squat"))
		{
 			gameObject.transform.LookAt(Player.transform);
			if(animation.IsPlaying("12Phoenix_Fixed_60_Fire_squat") 
				|| animation.IsPlaying("10Phoenix_Fixed_60_Combat_Mode_Squat")
				|| animation.IsPlaying("20Phoenix_Fixed_60_LookingAround_Squat"))
			{
				anim.FireSquatAnimation();
			}
			else
			{
				anim.FireAnimation();
			}
			
			AudioController.Play("ISSniperAudioSystemEnemyShoot");
			
			GameObject intantiateBullet = (GameObject)Instantiate(Bullet, Point.transform.position, Point.transform.rotation);					
			intantiateBullet.transform.forward = Point.transform.forward;
			
			// Point is re-aimed after the bullet is spawned, so this aim is used by the next shot.
			// The spread half-width is 0.5 × (200 − PercentAccuracy)/100 on x and twice that on y:
			// accuracy 100 gives ±0.5 and ±1, and 200 gives none.
			Point.transform.LookAt(new Vector3(Player.transform.position.x + Random.Range(-0.5f * ((200-PercentAccuracy)/100), 0.5f * ((200-PercentAccuracy)/100)),
												Player.transform.position.y + Random.Range(-1f * ((200-PercentAccuracy)/100), 1f * ((200-PercentAccuracy)/100)), 
												Player.transform.position.z));				
			
			shots -= 1;
			clip += 1;
			timeShot = 0f;
		}
		
		if(timeWait <= 0){
			// The int range gives 1 to 99, so the burst chance is percentShot × CountBulletShots
			// in 99. For example, 10 × 3 gives 30 in 99, and the chance falls as CountBulletShots
			// is counted down to 0 below.
			int numberPercentShot = Random.Range(1, 100);
			if(numberPercentShot >= 1 && numberPercentShot <= percentShot * getset.CountBulletShots){
				boolShot = true;
			}
			timeWait = TimeWait; 
			if(getset.CountBulletShots > 0){
				getset.CountBulletShots -= 1;
			}
		}
		
		if(boolShot == true){
			shots = Shots;
			boolShot = false;
		}
		
		if(clip >= clipSize){
			if(animation.IsPlaying("12Phoenix_Fixed_60_Fire_squat") 
				|| animation.IsPlaying("10Phoenix_Fixed_60_Combat_Mode_Squat")
				|| animation.IsPlaying("20Phoenix_Fixed_60_LookingAround_Squat"))
			{
				anim.ReloadStandSquatAnimation();
			}
			else
			{
				anim.ReloadStandSquatAnimation();
			}
			clip = 0;
		}
		
		// oneCheck limits RunToLurk to the first frame with CountBulletShots at 1 or more while
		// alive.
		if(getset.CountBulletShots >= 1 && checkDie && oneCheck == true){
			navMesh.RunToLurk();
			oneCheck = false;
		}
		
	}
	
	public void ApplyDame(int dame)
	{
		// Hits after death return here, so the death block below runs only once.
		if(sum <= 0)
		{
			return;
		}
		
		sum -= dame;
		// Integer division applies: hp 80 and amor 20 give fifths of 20, and 35 damage leaves 65,
		// so the bar gets 3.
		fifthsLeft = sum/fifthOfPool;

		HealthBar.GetComponent<IS_GameHealthBarEnemy> ().ApplyDame (fifthsLeft);
		
		
		if(sum <= 0)
		{
			// Death bookkeeping: the kill counters, and fullPool added to CurrentEnemyGameOver.
			getset.NumbersEnemyLive --;
			checkDie = false;
			navMesh.CheckDie(true);
			navMesh.StopMove();
			HealthBar.GetComponent<IS_GameHealthBarEnemy> ().ApplyDame(0);
			getset.CurrentKillEnemy ++;
			getset.NumbersKillEnemyPassLevel ++;
			getset.CurrentEnemyGameOver += fullPool;
			getset.PointGame+=1;
			if(animation.IsPlaying("12Phoenix_Fixed_60_Fire_squat")
				|| animation.IsPlaying("10Phoenix_Fixed_60_Combat_Mode_Squat")
				|| animation.IsPlaying("20Phoenix_Fixed_60_LookingAround_Squat"))
			{
				anim.DieSquatAnimation();
			}
			else
			{
				anim.DiewithHeadshotAnimation();
			}
			GameObject HUDBonusMoney = NGUITools.AddChild(HUDRoot.go, HUDMoneyBonus);
			// The bonus is 5 × IDEnemy + 5, which is 10 for ID 1 and 25 for ID 4. The same sum is
			// paid at the bank below.
			HUDBonusMoney.GetComponent<HUDText>().Add("+"+ (IDEnemy*10-(IDEnemy-1)*5).ToString("0") + "$", Color.white, 0f);
			HUDBonusMoney.GetComponent<UIFollowTarget>().target = HealthBar.transform;
			
			BankManager.Instance.Money += IDEnemy*10-(IDEnemy-1)*5;
			
			UILabel lbCountEnemy = GameObject.Find("lbKillEnemyLevel").GetComponent<UILabel>();
			lbCountEnemy.text = getset.CurrentKillEnemy.ToString("0");
			UISlider sliderCount = GameObject.Find("slCountKillEnemy").GetComponent<UISlider>();
			// The float cast avoids integer division; with Sum 20 and 5 kills, the slider reads
			// 0.75.
			sliderCount.value = 1-((float)getset.CurrentKillEnemy/getset.Sum);
			
			Destroy(this.gameObject, 5);
		}
		else if (sum > 0)
		{
			if(animation.IsPlaying("8Phoenix_Fixed_60_Run"))
			{
				// A running enemy is halted while it plays the hurt clips. WaitForSpeed restores
				// its speed to 4 after 1.167 seconds, but only if the run clip is still reported
				// as playing.
				agent.speed = 0;
				anim.HurtAnimation();
				anim.RunAnimationwithHurt();
				if(animation.IsPlaying("8Phoenix_Fixed_60_Run"))
				{
				StartCoroutine(WaitForSpeed());
				}
			}
			else
			{
				anim.HurtAnimation();
			}
		}
	}
	
	IEnumerator WaitForSpeed()
	{
		yield return new WaitForSeconds(1.167f);
		agent.speed = 4;
	}
	
}
