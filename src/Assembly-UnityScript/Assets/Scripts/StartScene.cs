/*
 * Drives the title screen. Start loads DBService and the saved player and shows the best score.
 * The buttons start scene_1, open the leaderboard through IOSGameCenter, or open the store after
 * saving the current scene's build index under prev_scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[Serializable]
public class StartScene : MonoBehaviour
{
	public Player player;
	public DBService dbService;
	public Text scoreText;
	public void Start()
	{
		dbService = ScriptableObject.CreateInstance(typeof(DBService)) as DBService;
		dbService.load();
		player = ScriptableObject.CreateInstance(typeof(Player)) as Player;
		player.load();
		scoreText.text = player.playerDO.maxScore.ToString();
	}

	public void Update()
	{
	}

	public void showLeaderBoard()
	{
		IOSGameCenter gameCenter = ScriptableObject.CreateInstance(typeof(IOSGameCenter)) as IOSGameCenter;
		gameCenter.DoLeaderboard();
	}

	public void startGame()
	{
		SceneManager.LoadScene("scene_1");
	}

	public void startStore()
	{
		// prev_scene is stored before the store scene is loaded.
		PlayerPrefs.SetInt("prev_scene", Application.loadedLevel);
		SceneManager.LoadScene("store");
	}

	public void Main()
	{
	}
}
