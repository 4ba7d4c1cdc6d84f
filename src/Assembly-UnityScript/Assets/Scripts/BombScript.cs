/*
 * Handles clicks on the bomb object. When the player has any explosions left, it plays the bomb
 * sound, uses one charge, refreshes the texts, sets every moving ball fading and saves the player.
 */
using System;
using UnityEngine;

[Serializable]
public class BombScript : MonoBehaviour
{
public BombScript()
{
}

public virtual void Start()
{
}

public virtual void Update()
{
	if (Input.GetMouseButtonDown(0))
	{
		// A ray cast with Vector2.zero as its direction only reports the collider lying under the
		// clicked world point.
		RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
		if (hit.collider != null)
		{
			// The hit is matched by object name, so any collider with the same name as this object
			// also sets off the bomb.
			if (hit.collider.name == transform.name)
			{
				start_game startGame = Camera.main.GetComponent("start_game") as start_game;
				if (startGame.player.playerDO.numberOfExplosion > 0 || startGame.player.playerDO.numberOfExplosionBought > 0)
				{
					startGame.bombAudioSource.Play();
					// Free explosions are used up before bought ones; for example, counts 1 and 3
					// become 0 and 3.
					if (startGame.player.playerDO.numberOfExplosion > 0)
					{
						startGame.player.playerDO.numberOfExplosion = startGame.player.playerDO.numberOfExplosion - 1;
					}
					else if (startGame.player.playerDO.numberOfExplosionBought > 0)
					{
						startGame.player.playerDO.numberOfExplosionBought = startGame.player.playerDO.numberOfExplosionBought - 1;
					}
					startGame.updateTexts();
					GameObject[] gos = GameObject.FindGameObjectsWithTag("ball");
					for (int i = 0; i < gos.Length; i++)
					{
						BallInGame ballInGame = gos[i].GetComponent("BallInGame") as BallInGame;
						// Balls that are still waiting are skipped, and only balls already in play
						// start to fade.
						if (!ballInGame.wait)
						{
							ballInGame.destroyBall();
						}
					}
					// The reduced explosion count is saved after the balls are marked.
					startGame.player.savePlayer();
				}
			}
		}
	}
}

public virtual void Main()
{
}
}
