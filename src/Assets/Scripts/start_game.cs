/*
 * Runs one play scene of a Unity game. Balls spawn from the top of the screen at timed intervals,
 * and the player swipes each ball toward one of the door objects placed on the database slots.
 * When a level's quota of beads has been spawned, the level counter advances and is saved. The
 * level number sets ball speed, spawn interval, door count and whether doors shuffle or get
 * swapped. Start must run before Update because it creates dbService and player, which nearly
 * every other method reads. The sound, music and pause controls are paired scene objects whose
 * renderers and colliders are swapped.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[Serializable]
public class start_game : MonoBehaviour
{
	/// <summary>
	/// Keyed by ball.type.type and filled in Start; createBall indexes it with a door key, so a
	/// door key with no matching ball type throws KeyNotFoundException.
	/// </summary>
	public Dictionary<string,BallDO> createdBalls = new Dictionary<string,BallDO>();
	public int numOfSlot = 3;
	public int doorIncreaseLevel = 2;
	public int startBeadNum = 5;
	public int ballIncreaseConst = 2;
	/// <summary>
	/// Beads still to spawn in the current level; set to startBeadNum + level * ballIncreaseConst,
	/// e.g. level 3 gives 5 + 3 * 2 = 11.
	/// </summary>
	public int currentBeadNum = 5;
	public int levelHealthBonus = 1;
	public int startHeathNum = 5;
	public GameObject currentBall;
	public Player player;
	public DBService dbService;
	/// <summary>
	/// Ball speed is multiplied by this once per level; at level 10, 1.1^10 ≈ 2.59.
	/// </summary>
	private float speedIncreasePerLevel = 1.0999999f;
	public bool doorRotationChange;
	public bool doorColorChange;
	public double changeTypeTime = 4;
	/// <summary>
	/// True while a movable ball is held; it freezes the door-change timer in Update.
	/// </summary>
	public bool lockChange;
	private double ballCreateTimeConst = 2;
	public double ballCreateTime = 3;
	/// <summary>
	/// Spawn interval is multiplied by this once per level, so spawns speed up.
	/// </summary>
	private float createSpeedIncreasePerLevel = 0.899999976f;
	/// <summary>
	/// Accumulates Time.deltaTime; starting at 5, above ballCreateTime, makes the first ball spawn
	/// on the first Update.
	/// </summary>
	public double currentBallCreateTime = 5;
	public Text lastScoreText;
	public Text numberOfHealthText;
	public Text numberOfSlowMotionText;
	public Text numberOfExplosionText;
	public Text numberOflevelText;
	public Text slowRemainingTimeText;
	public int numberOfDoorsInGame = 3;
	/// <summary>
	/// Pool of doors unlocked so far; it only grows, from updateAvailableDoors.
	/// </summary>
	public List<DoorDO> availableDoors = new List<DoorDO>();
	/// <summary>
	/// Doors currently on the slots, index-aligned with dbService.db.slots.
	/// </summary>
	public List<DoorDO> activeDoors = new List<DoorDO>();
	public BallInGame clickedBall;
	public GameObject clickedBallObject;
	public Vector3 clickDownPosition;
	public Vector3 clickUpPosition;
	public AudioSource levelAS;
	public AudioSource doorTrue;
	public AudioSource doorFalse;
	public AudioSource bgMusic;
	public AudioSource bombAudioSource;
	public GameObject canvasOptions;
	public GameObject canvasStore;
	public bool gamePaused = false;

	/// <summary>
	/// The order matters: the sound and music toggles call player.savePlayer, the door setup needs
	/// the level, and createdBalls must be filled before Update's first spawn calls createBall.
	/// </summary>
	public virtual void Start()
	{
		Application.targetFrameRate = 60;
		dbService = ScriptableObject.CreateInstance(typeof(DBService)) as DBService;
		dbService.load();
		player = ScriptableObject.CreateInstance(typeof(Player)) as Player;
		player.load();
		// The score restarts at zero each time the scene loads, while level and health carry over
		// from the saved player.
		player.playerDO.lastScore = 0;
		if (player.playerDO.musicSound) musicOn(); else musicOff();
		if (player.playerDO.musicGame) soundOn(); else soundOff();
		bgMusic.Play();
		playGame();
		currentBeadNum = startBeadNum + player.playerDO.numberOflevel * ballIncreaseConst;
		updateNumberOfDoor();
		updateActiveDoors();
		createSlots();
		updateDoorActions();
		foreach (BallDO ball in dbService.db.balls)
		{
			createdBalls[ball.type.type] = ball;
		}
		updateCreateBallSpeed();
		updateTexts();
	}

	public virtual void Update()
	{
		// LoadScene takes effect on the next frame, so the rest of this Update still runs after
		// gameOver.
		if (player.playerDO.numberOfHealth <= 0) gameOver();
		if (currentBeadNum > 0)
		{
			if (currentBallCreateTime >= ballCreateTime)
			{
				int index = UnityEngine.Random.Range(0, activeDoors.Count);
				DoorDO door = activeDoors[index];
				motionBall();
				createBall(door.key);
				// The modulo keeps the overshoot, e.g. an interval of 2 with 2.3 accumulated
				// leaves 0.3 toward the next spawn.
				currentBallCreateTime %= ballCreateTime;
				currentBeadNum--;
			}
		}
		else
		{
			// This runs in the frame after the last bead spawns, not when the balls are cleared.
			// Every fifth level (5, 10, ...) adds levelHealthBonus to health.
			levelAS.Play();
			player.playerDO.numberOflevel = player.playerDO.numberOflevel + 1;
			if (player.playerDO.numberOflevel % 5 == 0) player.playerDO.numberOfHealth = player.playerDO.numberOfHealth + levelHealthBonus;
			updateCreateBallSpeed();
			updateTexts();
			updateDoorActions();
			player.savePlayer();
			currentBeadNum = startBeadNum + player.playerDO.numberOflevel * ballIncreaseConst;
		}
		if (Input.GetMouseButtonDown(0))
		{
			clickDownPosition = Input.mousePosition;
			// A zero direction makes the ray test only the point under the cursor.
			RaycastHit2D hitInformation = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			if (hitInformation.collider != null)
			{
				if (hitInformation.collider.tag == "ball")
				{
					clickedBall = hitInformation.collider.gameObject.GetComponent(typeof(BallInGame)) as BallInGame;
					clickedBallObject = hitInformation.collider.gameObject;
					// A non-movable ball is not selected; a movable one sets lockChange until
					// release.
					if (!clickedBall.movable)
					{
						clickedBall = null;
						clickedBallObject = null;
					}
					else lockChange = true;
				}
				else
				{
					clickedBall = null;
					clickedBallObject = null;
				}
				// While paused, only the play and options controls respond.
				if (!gamePaused)
				{
					if (hitInformation.collider.tag == "tag_sound_on") soundOn(); else if (hitInformation.collider.tag == "tag_sound_off") soundOff(); else if (hitInformation.collider.tag == "tag_music_on") musicOn(); else if (hitInformation.collider.tag == "tag_music_off") musicOff(); else if (hitInformation.collider.tag == "tag_play") playGame(); else if (hitInformation.collider.tag == "tag_pause") pauseGame(); else if (hitInformation.collider.tag == "tag_options") optionsGame();
				}
				else if (hitInformation.collider.tag == "tag_play") playGame(); else if (hitInformation.collider.tag == "tag_options") optionsGame();
			}
		}
		if (Input.GetMouseButtonUp(0))
		{
			clickUpPosition = Input.mousePosition;
			// On release with a movable ball, the swipe direction picks a door target; otherwise
			// lockChange is cleared. With a movable ball it is not cleared here.
			if (clickedBall != null) if (clickedBall.movable)
			{
				// At least three door-tagged objects are assumed; fewer throws
				// IndexOutOfRangeException. Index 2 is used for right swipes, 0 for left and 1 for
				// downward.
				GameObject[] walls = GameObject.FindGameObjectsWithTag("door");
				Vector3 end = Vector3.down;
				Vector3 subb = clickUpPosition - clickDownPosition;
				float subx = subb.x > 0 ? subb.x : subb.x * -1;
				float suby = subb.y > 0 ? subb.y : subb.y * -1;
				// Absolute components decide the axis. A swipe of (120, -40) is horizontal and
				// rightward, so it goes to walls[2]. A swipe of (10, -90) is downward, so it goes
				// to walls[1]. An upward swipe leaves end as Vector3.down.
				if (subx > suby)
				{
					if (subb.x > 0)
					{
						end = walls[2].transform.position - clickedBallObject.transform.position;
						end.y -= 1.5f;
						clickedBall.turnMe(Vector3.back);
					}
					else
					{
						end = walls[0].transform.position - clickedBallObject.transform.position;
						end.y -= 1.5f;
						clickedBall.turnMe(Vector3.forward);
					}
				}
				else if (subb.y <= 0)
				{
					end = walls[1].transform.position - clickedBallObject.transform.position;
					end.x -= 1;
				}
				clickedBall.endPoint = end;
			}
			else lockChange = false; else lockChange = false;
		}
		// The doors change only when no ball is held, the timer has run out and at most two balls
		// are on screen. The int Random.Range(4, 10) resets the timer to 4–9 seconds.
		if (!lockChange)
		{
			if (changeTypeTime > 0) changeTypeTime -= Time.deltaTime;
			else
			{
				GameObject[] oldBalls = GameObject.FindGameObjectsWithTag("ball");
				if (oldBalls.Length <= 2)
				{
					changeTypeTime = UnityEngine.Random.Range(4, 10);
					if (doorColorChange && doorRotationChange)
					{
						// Random.Range(1, 10) yields 1–9, so 4 values in 9 re-pick the doors and
						// the rest shuffle the current ones.
						if (UnityEngine.Random.Range(1, 10) % 2 == 0)
						{
							updateNumberOfDoor();
							updateActiveDoors();
						}
						else shuffleActiveDoors();
						createSlots();
					}
					else if (doorRotationChange)
					{
						shuffleActiveDoors();
						createSlots();
					}
					else if (doorColorChange)
					{
						updateNumberOfDoor();
						updateActiveDoors();
						createSlots();
					}
				}
			}
		}
		// Because this uses Time.deltaTime, pausing with timeScale 0 stops spawning and door
		// changes even though Update keeps running.
		currentBallCreateTime += Time.deltaTime;
	}

	public virtual void motionBall()
	{
		// Clears wait on each ball already in the scene. It is called before createBall, so the
		// new ball keeps its prefab's wait state.
		GameObject[] balls = GameObject.FindGameObjectsWithTag("ball");
		if (balls.Length > 0)
		{
			for (int i = 0; i < balls.Length; i++)
			{
				GameObject ball = balls[i];
				if (ball != null)
				{
					BallInGame ballInGame = (BallInGame)ball.GetComponent("BallInGame");
					ballInGame.wait = false;
				}
			}
		}
	}

	public virtual void createSlots()
	{
		// Destroy is deferred to the end of the frame, so the old doors are still found by tag
		// during this frame.
		GameObject[] oldSlots = GameObject.FindGameObjectsWithTag("door");
		int i;
		for (i = 0; (i < oldSlots.Length); i++) Destroy(oldSlots[i]);
		int slotCount = 0;
		GameObject newSlot;
		DoorInGame doorInGame;
		foreach (Slot slot in dbService.db.slots)
		{
			// Needs activeDoors to hold at least as many entries as there are slots; each slot
			// gets the door at its own index.
			newSlot = Instantiate(Resources.Load(activeDoors[slotCount].doorPath, typeof(GameObject)), slot.pos, Quaternion.Euler(slot.rot.x, slot.rot.y, slot.rot.z)) as GameObject;
			doorInGame = (DoorInGame)newSlot.GetComponent("DoorInGame");
			doorInGame.doorKey = activeDoors[slotCount].key;
			slotCount++;
		}
	}

	public virtual void createBall(string ballKey)
	{
		// Every ball spawns at x 0, y 7.1 with no rotation; its prefab path comes from
		// createdBalls.
		currentBall = Instantiate(Resources.Load(createdBalls[ballKey].ballPath, typeof(GameObject)), new Vector3(0, 7.0999999f, 0), Quaternion.identity) as GameObject;
		BallInGame ballAtr = (BallInGame)currentBall.GetComponent("BallInGame");
		ballAtr.ballKey = ballKey;
		updateBallSpeed(ballAtr);
	}

	public virtual void updateBallSpeed(BallInGame ball)
	{
		// Capped at 8. For example, speedConst 2 at level 10 gives 2 * 2.59 ≈ 5.19, while level 20
		// gives 2 * 6.73 ≈ 13.5, which is clamped to 8.
		ball.speedCoef = ball.speedConst * Mathf.Pow(speedIncreasePerLevel, player.playerDO.numberOflevel);
		if (ball.speedCoef > 8) ball.speedCoef = 8;
	}

	public virtual void updateCreateBallSpeed()
	{
		// Level 5 gives 2 * 0.9^5 ≈ 1.18 s and level 11 gives ≈ 0.63 s; from level 12 (≈ 0.56 s)
		// the 0.6 s floor applies.
		ballCreateTime = ballCreateTimeConst * Mathf.Pow(createSpeedIncreasePerLevel, player.playerDO.numberOflevel);
		if (ballCreateTime < 0.600000024f) ballCreateTime = 0.600000024f;
	}

	public virtual void updateBallSpeedWithConst(BallInGame ball, double @const)
	{
		// Same formula as updateBallSpeed scaled by @const, but without the cap of 8.
		ball.speedCoef = ball.speedConst * Mathf.Pow(speedIncreasePerLevel, player.playerDO.numberOflevel) * @const;
	}

	public virtual void updateTexts()
	{
		lastScoreText.text = player.playerDO.lastScore.ToString();
		numberOfHealthText.text = player.playerDO.numberOfHealth.ToString();
		// Shows free and bought charges combined.
		numberOfSlowMotionText.text = (player.playerDO.numberOfSlowMotion + player.playerDO.numberOfSlowMotionBought).ToString();
		numberOfExplosionText.text = (player.playerDO.numberOfExplosion + player.playerDO.numberOfExplosionBought).ToString();
		numberOflevelText.text = player.playerDO.numberOflevel.ToString();
	}

	public virtual void updateNumberOfDoor()
	{
		// Integer division: with numOfSlot 3 and doorIncreaseLevel 2, level 5 gives 3 + 2 = 5
		// doors, capped at the database door count.
		numberOfDoorsInGame = (numOfSlot + (player.playerDO.numberOflevel / doorIncreaseLevel));
		if (numberOfDoorsInGame > dbService.db.doors.Count) numberOfDoorsInGame = dbService.db.doors.Count;
		updateAvailableDoors();
	}

	public virtual void updateAvailableDoors()
	{
		// Draws random database doors, skipping duplicates by key, for at most 200 tries, so the
		// pool can end short of numberOfDoorsInGame.
		for (int i = 0; (numberOfDoorsInGame > availableDoors.Count && i < 200); i++)
		{
			int index = UnityEngine.Random.Range(0, dbService.db.doors.Count);
			DoorDO door = dbService.db.doors[index];
			if (availableDoors.Count == 0 || searchDoor(availableDoors, door) == -1) availableDoors.Add(door);
		}
	}

	public virtual void updateActiveDoors()
	{
		int i = 0;
		activeDoors = new List<DoorDO>();
		// First it keeps the door of every ball still on screen, so each ball in play still has a
		// matching door to reach. Then it fills randomly from availableDoors up to numOfSlot,
		// within 200 tries.
		GameObject[] balls = GameObject.FindGameObjectsWithTag("ball");
		if (balls.Length > 0)
		{
			for (int j = 0; j < balls.Length; j++)
			{
				GameObject ball = balls[j];
				BallInGame ballAtr = (BallInGame)ball.GetComponent("BallInGame");
				string key = ballAtr.ballKey;
				DoorDO door = getAvaliableDoorWithKey(key);
				if (door != null)
				{
					if (searchDoor(activeDoors, door) == -1) activeDoors.Add(door);
				}
			}
		}
		while ((activeDoors.Count < numOfSlot && i < 200))
		{
			int index = UnityEngine.Random.Range(0, availableDoors.Count);
			DoorDO door = availableDoors[index];
			if (activeDoors.Count == 0 || searchDoor(activeDoors, door) == -1) activeDoors.Add(door);
			i++;
		}
		int slotCount = 0;
		foreach (Slot slot in dbService.db.slots)
		{
			slot.door = activeDoors[slotCount];
			slotCount++;
		}
		// The chosen doors are written onto the slots and persisted through dbService.saveDB.
		dbService.saveDB();
	}

	public virtual DoorDO getAvaliableDoorWithKey(string key)
	{
		DoorDO door = null;
		for (int doorCount = 0; doorCount < availableDoors.Count; doorCount++)
		{
			if (availableDoors[doorCount].key == key)
			{
				door = availableDoors[doorCount];
				break;
			}
		}
		// Returns null when no available door has the key; updateActiveDoors then skips that ball.
		return door;
	}

	public virtual void shuffleActiveDoors()
	{
		for (int i = activeDoors.Count - 1; i > 0; i--)
		{
			// The int Random.Range excludes i, so j is always below i. Each door therefore moves
			// to a new slot, giving a single-cycle permutation. The caller must call createSlots
			// to show the result.
			int j = UnityEngine.Random.Range(0, i);
			DoorDO tmp = activeDoors[i];
			activeDoors[i] = activeDoors[j];
			activeDoors[j] = tmp;
		}
	}

	public virtual void updateDoorActions()
	{
		// Levels 1–2 get no door changes, levels 3–4 get shuffling only, and level 5 and up get
		// both shuffling and re-picking.
		if (player.playerDO.numberOflevel > 4)
		{
			doorColorChange = true;
			doorRotationChange = true;
		}
		else if (player.playerDO.numberOflevel > 2)
		{
			doorColorChange = false;
			doorRotationChange = true;
		}
		else
		{
			doorColorChange = false;
			doorRotationChange = false;
		}
	}

	/// <summary>
	/// Both tagged buttons must exist in the scene. This hides the "on" button and shows the "off"
	/// one, unmutes the effect sources and stores the setting in musicGame, which Start reads for
	/// sound effects.
	/// </summary>
	public virtual void soundOn()
	{
		GameObject soundOn = GameObject.FindGameObjectWithTag("tag_sound_on");
		BoxCollider2D soundOnBoxC = soundOn.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D;
		GameObject soundOff = GameObject.FindGameObjectWithTag("tag_sound_off");
		BoxCollider2D soundOffBoxC = soundOff.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D;
		soundOnBoxC.enabled = false;
		soundOn.GetComponent<Renderer>().enabled = false;
		soundOff.GetComponent<Renderer>().enabled = true;
		soundOffBoxC.enabled = true;
		levelAS.mute = false;
		doorTrue.mute = false;
		doorFalse.mute = false;
		bombAudioSource.mute = false;
		player.playerDO.musicGame = true;
		player.savePlayer();
	}

	public virtual void soundOff()
	{
		GameObject soundOn = GameObject.FindGameObjectWithTag("tag_sound_on");
		BoxCollider2D soundOnBoxC = soundOn.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D;
		GameObject soundOff = GameObject.FindGameObjectWithTag("tag_sound_off");
		BoxCollider2D soundOffBoxC = soundOff.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D;
		soundOnBoxC.enabled = true;
		soundOn.GetComponent<Renderer>().enabled = true;
		soundOff.GetComponent<Renderer>().enabled = false;
		soundOffBoxC.enabled = false;
		levelAS.mute = true;
		doorTrue.mute = true;
		doorFalse.mute = true;
		bombAudioSource.mute = true;
		player.playerDO.musicGame = false;
		player.savePlayer();
	}

	/// <summary>
	/// Background-music counterpart of soundOn; the setting is stored in musicSound.
	/// </summary>
	public virtual void musicOn()
	{
		GameObject musicOn = GameObject.FindGameObjectWithTag("tag_music_on");
		BoxCollider2D musicOnBoxC = musicOn.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D;
		GameObject musicOff = GameObject.FindGameObjectWithTag("tag_music_off");
		BoxCollider2D musicOffBoxC = musicOff.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D;
		musicOnBoxC.enabled = false;
		musicOn.GetComponent<Renderer>().enabled = false;
		musicOff.GetComponent<Renderer>().enabled = true;
		musicOffBoxC.enabled = true;
		bgMusic.mute = false;
		player.playerDO.musicSound = true;
		player.savePlayer();
	}

	public virtual void musicOff()
	{
		GameObject musicOn = GameObject.FindGameObjectWithTag("tag_music_on");
		BoxCollider2D musicOnBoxC = musicOn.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D;
		GameObject musicOff = GameObject.FindGameObjectWithTag("tag_music_off");
		BoxCollider2D musicOffBoxC = musicOff.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D;
		musicOnBoxC.enabled = true;
		musicOn.GetComponent<Renderer>().enabled = true;
		musicOff.GetComponent<Renderer>().enabled = false;
		musicOffBoxC.enabled = false;
		bgMusic.mute = true;
		player.playerDO.musicSound = false;
		player.savePlayer();
	}

	public virtual void playGame()
	{
		gamePaused = false;
		GameObject play = GameObject.FindGameObjectWithTag("tag_play");
		BoxCollider2D playBoxC = play.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D;
		GameObject pause = GameObject.FindGameObjectWithTag("tag_pause");
		BoxCollider2D pauseBoxC = pause.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D;
		playBoxC.enabled = false;
		play.GetComponent<Renderer>().enabled = false;
		pause.GetComponent<Renderer>().enabled = true;
		pauseBoxC.enabled = true;
		// Resumes scaled time; pauseGame sets it to 0, which zeroes Time.deltaTime in Update.
		Time.timeScale = 1;
	}

	public virtual void pauseGame()
	{
		gamePaused = true;
		GameObject play = GameObject.FindGameObjectWithTag("tag_play");
		BoxCollider2D playBoxC = play.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D;
		GameObject pause = GameObject.FindGameObjectWithTag("tag_pause");
		BoxCollider2D pauseBoxC = pause.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D;
		playBoxC.enabled = true;
		play.GetComponent<Renderer>().enabled = true;
		pause.GetComponent<Renderer>().enabled = false;
		pauseBoxC.enabled = false;
		Time.timeScale = 0;
	}

	public virtual void optionsGame()
	{
		// Pausing first stops the timers while the options canvas is open; optionsGameClose
		// reverses both steps.
		pauseGame();
		canvasOptions.SetActive(true);
	}

	public virtual void optionsGameClose()
	{
		canvasOptions.SetActive(false);
		playGame();
	}

	public virtual void gameOver()
	{
		controlAdMessage();
		// The best score is kept in playerDO and also mirrored to PlayerPrefs under "maxScore"
		// before the reset below.
		if (player.playerDO.lastScore > player.playerDO.maxScore) player.playerDO.maxScore = player.playerDO.lastScore;
		PlayerPrefs.SetInt("maxScore", player.playerDO.maxScore);
		IOSGameCenter gameCenter = ScriptableObject.CreateInstance(typeof(IOSGameCenter)) as IOSGameCenter;
		gameCenter.reportScoreToBoard();
		setGameOverPlayerSettings();
		SceneManager.LoadScene("gameover");
	}

	public virtual void controlAdMessage()
	{
		// Finds the object named "Admob" and sends it "ControlAdShow" through SendMessage.
		GameObject.Find("Admob").GetComponent("AdmobManager").SendMessage("ControlAdShow");
	}

	/// <summary>
	/// Matches by key, not by reference; returns the first matching index or -1.
	/// </summary>
	public virtual int searchDoor(List<DoorDO> doorList, DoorDO door)
	{
		int searchResult = -1;
		int searchCount = 0;
		foreach (DoorDO temp in doorList)
		{
			if (temp.key == door.key)
			{
				searchResult = searchCount;
				break;
			}
			searchCount++;
		}
		return searchResult;
	}

	public virtual void restartGame()
	{
		setGameOverPlayerSettings();
		// Resets the player and reloads "scene_1".
		SceneManager.LoadScene("scene_1");
	}

	public virtual void quitGame()
	{
		setGameOverPlayerSettings();
		// Resets the player and loads the "start_game" scene.
		SceneManager.LoadScene("start_game");
	}

	/// <summary>
	/// Resets health, level and free charges, then saves. The bought charges and maxScore are left
	/// as they are.
	/// </summary>
	public virtual void setGameOverPlayerSettings()
	{
		player.playerDO.numberOfHealth = startHeathNum;
		player.playerDO.numberOflevel = 1;
		player.playerDO.numberOfExplosion = 3;
		player.playerDO.numberOfSlowMotion = 3;
		updateTexts();
		player.savePlayer();
	}

}
