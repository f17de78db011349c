/*
 * Runs one round's score, game-over state and power-ups, and at the end saves the results to
 * PlayerPrefs and loads the GameOver scene. Start sizes the power-up icon from screen height,
 * resets the static state and loads saved totals. Update does nothing while PauseButton.paused is
 * set. Otherwise it ends the round on the fall flags, a jump hit or dropping below deathPoint,
 * adds time-based score and runs down the power-up timer. OnTriggerEnter handles obstacles,
 * snowflakes and pickups, and OnGUI draws the active power-up icon. The static fields are read by
 * PowerUpDestroy, ShieldSpawn and SpeedController.
 */
using UnityEngine;

public class PlayerHealth : MonoBehaviour
{
	public static bool gameOver;
	public float gameOverTimer;
	public float currentElevation;
	public float deathPoint = 0.6f;
	
	public bool pause;
	
	public static bool poweredUp;
	public float scoreModifier;//either 2x or 1x(normal)
	public static bool shielded;
	public static bool snowMagnet;
	public static float powerUpTimer;
	
	public float randomTimerRange;
	
	public Texture    shieldTexture;
	public Texture    scoreModifierTexture;
	public Texture    snowflakeMagnetTexture;
	public float      powerUpSize;
	
	public float   SHP;
	public float   buffer;
	public Vector2 powerUpPos;
	public GUIStyle noGuiStyle;
	
	public static int snowflakesCollected;
	
	public AudioClip CoinCollect;
	public AudioClip twoTimesScore;
	public AudioClip Shield;
	public AudioClip snowMagnetSFX;
	public AudioClip powerDown;
	
	public static float currentScore;
	
	public GameObject snowman;
	public GameObject DeathPrefab;
	public GameObject shieldPrefab;
	public GameObject spawnedShield;
	public bool ShieldSpawned;
	
	public int previousSnowflakes;
	public int totalSnowflakes;
	public int snowmanDeath;
	public int highscore;
	public int lastscore;
	public bool snowmanGrab;
	public int SFXEnabled;
	public int lifetimeSnowFlakes;
	public bool snowmanDeathDone;
	
	public float scorebookBuffer;
	
	public bool jumphit;
	public bool fallGroundHitDestory;
	
	
	// Use this for initialization
	void Start ()
	{
	
	// Scale factor against a 680-pixel-high reference, capped at 1 so icons never grow on taller
	// screens. A 480-pixel screen gives 0.706, so powerUpSize is 63.5 and buffer is 7.1.
	SHP = Screen.height/680.0f;
	if (SHP >1)
	{
		SHP = 1;
	}
	fallGroundHitDestory = false;
	powerUpSize = 90f*SHP;
	
	buffer 		= 10f*SHP;
	
	scorebookBuffer = 84f*SHP;
	
	
	// The icon sits two buffers in from the left and two buffers plus scorebookBuffer down from
	// the top, which is (20, 104) at scale 1.
	powerUpPos.x		= buffer*2;
	powerUpPos.y		= buffer*2 + scorebookBuffer;
	
	snowflakesCollected = 0;
	currentScore = 0;
	powerUpTimer = 0;
	gameOver = false;
	
	currentElevation = this.transform.position.y;
	
	shielded = false;
	poweredUp = false;
	scoreModifier = 1;
	shielded = false;
	snowMagnet = false;
	
	// PlayerPrefs.GetInt returns 0 for missing keys, so a first run starts every saved total at
	// zero. It also leaves SFXEnabled at 0, the value that plays sounds.
	lifetimeSnowFlakes = PlayerPrefs.GetInt("lifetimeSnowFlakes");
	
	SFXEnabled = PlayerPrefs.GetInt("SFXOn");
	previousSnowflakes = PlayerPrefs.GetInt("Snowflakes");
	snowmanDeath = PlayerPrefs.GetInt("snowmenKilled");
	highscore =   PlayerPrefs.GetInt("HighScore");
			
	snowman = GameObject.FindWithTag("snowman");
	}
	
	// Update is called once per frame
	void Update ()
	{
		pause = PauseButton.paused;
		
		if(pause == false)
		{
			jumphit = JumpColliderCheck.jumphit;
			
			if (charAnimate.fallin==true || jumphit == true)
			{	
				Destroy(snowman);
				gameOver = true;
			}
			
			// The death effect spawns only once the falling player is also grounded, and
			// fallGroundHitDestory limits it to one spawn.
			if(charAnimate.fallin == true && Gravity.isGrounded == true && fallGroundHitDestory == false)
			{
				Destroy(snowman);
				Instantiate(DeathPrefab,transform.position,Quaternion.identity);
				gameOver = true;
				fallGroundHitDestory = true;
			}
		
			if (gameOver == false)
			{
				// Score is seconds survived times scoreModifier, so ten seconds under 2x adds 20.
				currentScore = currentScore + Time.deltaTime*scoreModifier;
			}
		
			currentElevation = this.transform.position.y;
		
	
			if (gameOver == true)
			{
			gameOverTimer = gameOverTimer+Time.deltaTime;
			
				if(gameOverTimer >= 3)
				{
					LoadingScreenSharp.LoadingScreenOn = true;
					// Integer halving, so 7 collected snowflakes bank as 3. The halved amount is
					// what gets added to the lifetime and spendable totals and saved as the last
					// round's count.
					snowflakesCollected = snowflakesCollected/2;
					lifetimeSnowFlakes = lifetimeSnowFlakes + snowflakesCollected;
					totalSnowflakes = previousSnowflakes + snowflakesCollected;
				
					//save prefs
					PlayerPrefs.SetInt("lastRoundSnowflakes", snowflakesCollected);
					PlayerPrefs.SetInt("lifetimeSnowFlakes", lifetimeSnowFlakes);
					PlayerPrefs.SetInt("Snowflakes", totalSnowflakes);
				
					snowmanDeath++;
					PlayerPrefs.SetInt ("snowmenKilled", snowmanDeath);

					lastscore = Mathf.RoundToInt(currentScore);
					PlayerPrefs.SetInt ("lastScore", lastscore);
					
					// The float score is compared before rounding, so 37.6 against a high score of
					// 37 saves 38.
					if(currentScore > highscore)
					{
						PlayerPrefs.SetInt ("HighScore", Mathf.RoundToInt(currentScore));
					}
				
					PlayerPrefs.Save ();
				
					Application.LoadLevel("GameOver");
				}
			}
		
			if(deathPoint >currentElevation)
			{
				gameOver = true;
			}
		
			//PowerupStuffs
			if (poweredUp)
			{
				powerUpTimer -= Time.deltaTime;
			}
		
			// With no active power-up the timer is pinned at 0, so the next block clears every
			// power-up flag each frame.
			if (!poweredUp)
			{
				powerUpTimer = 0;
			}
		
			if (powerUpTimer <= 0)
			{
				poweredUp = false;
				scoreModifier = 1;
				shielded = false;
				snowMagnet = false;
			}
		}
	}
	void OnTriggerEnter(Collider other)
	{
		// Obstacles are ignored while shielded. snowmanDeathDone keeps the death effect to a
		// single spawn when several obstacles are hit.
		if((other.tag == "Obst") && shielded == false)
	    {	
			if(snowmanDeathDone == false)
			{
				Instantiate(DeathPrefab,transform.position,Quaternion.identity);
				Destroy(snowman);
				snowmanDeathDone = true;
			}
			gameOver = true;
	    }
		
		if(other.tag == "Snowflake" && gameOver == false)
		{
			snowflakesCollected = snowflakesCollected + 1;
		}
		
		if(other.tag == "2xScore")//2x Score Powerup
		{
			poweredUp = true;
			// Each pickup restarts the shared timer at a random 8 to 11 seconds. Flags set by an
			// earlier pickup stay on until that timer runs out.
			randomTimerRange = Random.Range(8f,11f);
			powerUpTimer = randomTimerRange;
			scoreModifier = 2; //set score modifier to 2x score gained
			
			if(SFXEnabled == 0)
			{
				audio.PlayOneShot(twoTimesScore, 0.7f);
			}
		}
		
		if (other.tag == "Shield")//Shield Powerup
		{
			poweredUp = true;
			randomTimerRange = Random.Range(8f,11f);
			powerUpTimer = randomTimerRange;
			shielded = true;
			
			if(SFXEnabled == 0)
			{
				audio.PlayOneShot(Shield, 0.7f);
			}
		}
		
		if (other.tag == "SnowMagnet")//magnet Powerup
		{
			poweredUp = true;
			randomTimerRange = Random.Range(8f,11f);
			powerUpTimer = randomTimerRange;
			snowMagnet = true;
			
			if(SFXEnabled == 0)
			{
				audio.PlayOneShot(snowMagnetSFX, 0.7f);
			}
		}
	}
	/// <summary>
	/// All icons share one rectangle, so with stacked power-ups the later draw covers the earlier
	/// ones.
	/// </summary>
	void OnGUI()
	{
		//powerup specific
		if (shielded == true)
		{
		GUI.Box(new Rect(powerUpPos.x,powerUpPos.y,powerUpSize,powerUpSize),shieldTexture, noGuiStyle);
		
		}
		if (snowMagnet == true)
		{
		GUI.Box(new Rect(powerUpPos.x,powerUpPos.y,powerUpSize,powerUpSize),snowflakeMagnetTexture, noGuiStyle);
		}
		if (scoreModifier == 2)
		{
		GUI.Box(new Rect(powerUpPos.x,powerUpPos.y,powerUpSize,powerUpSize),scoreModifierTexture, noGuiStyle);
		}
	}
}
