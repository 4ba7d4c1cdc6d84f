/*
 * Handles a ball passing through this door. On entry, a collider tagged "ball" has its key
 * compared with doorKey: a match adds the current level to lastScore, and a mismatch takes one
 * health. Either way the score texts are refreshed and the player is saved. On exit, the ball's
 * GameObject is destroyed.
 */
using System;
using UnityEngine;

[Serializable]
public class DoorInGame : MonoBehaviour
{
	public string doorKey;
	public void Start()
	{
	}

	public void Update()
	{
	}

	public void OnTriggerEnter2D(Collider2D other)
	{
		if ((other.transform).tag == "ball")
		{
			BallInGame ballInGame = other.transform.GetComponent("BallInGame") as BallInGame;
			start_game startGame = Camera.main.GetComponent("start_game") as start_game;
			startGame.lockChange = false;
			// With numberOflevel 3, a matching key raises lastScore from 10 to 13, and a wrong key
			// drops numberOfHealth from 5 to 4.
			if (ballInGame.ballKey == doorKey)
			{
				startGame.player.playerDO.lastScore = startGame.player.playerDO.lastScore + startGame.player.playerDO.numberOflevel;
				startGame.doorTrue.Play();
			}
			else
			{
				startGame.player.playerDO.numberOfHealth = startGame.player.playerDO.numberOfHealth - 1;
				startGame.doorFalse.Play();
			}
			startGame.updateTexts();
			startGame.player.savePlayer();
		}
	}

	public void OnTriggerExit2D(Collider2D other)
	{
		if ((other.transform).tag == "ball")
		{
			Destroy(other.transform.gameObject);
		}
	}

	public void Main()
	{
	}
}
