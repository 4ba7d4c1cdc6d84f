using System;
using UnityEngine;
using UnityScript.Lang;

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
		RaycastHit2D hit = Physics2D.Raycast((Vector2)((Camera)Camera.main).ScreenToWorldPoint((
			(Vector3)Input.mousePosition)), (Vector2)Vector2.zero);
		if ((UnityEngine.Object)hit.collider != (UnityEngine.Object)null)
		{
			if (((UnityEngine.Object)((Collider2D)((RaycastHit2D)hit).collider)).name == ((
				UnityEngine.Object)((UnityEngine.Object)((Component)this).transform)).name)
			{
				start_game startGame = ((start_game)((Component)((Camera)Camera.main))
					.GetComponent("start_game"));
				if (((start_game)startGame).player.playerDO.numberOfExplosion > 0 || ((
					start_game)startGame).player.playerDO.numberOfExplosionBought > 0)
				{
					((start_game)startGame).bombAudioSource.Play();
					if (((start_game)startGame).player.playerDO.numberOfExplosion > 0)
					{
						((start_game)startGame).player.playerDO.numberOfExplosion = ((start_game)startGame)
							.player.playerDO.numberOfExplosion - 1;
					}
					else if (((start_game)startGame).player.playerDO.numberOfExplosionBought >
						0)
					{
						((start_game)startGame).player.playerDO.numberOfExplosionBought = ((start_game)
							startGame).player.playerDO.numberOfExplosionBought - 1;
					}
					((start_game)startGame).updateTexts();
					GameObject[] gos = ((GameObject[])GameObject.FindGameObjectsWithTag(
						"ball"));
					for (int i = 0; i < gos.Length; i++)
					{
						BallInGame ballInGame = ((BallInGame)gos[i]
							.GetComponent("BallInGame"));
						if (!((BallInGame)ballInGame).wait)
						{
							((BallInGame)ballInGame).destroyBall();
						}
					}
					((start_game)startGame).player.savePlayer();
				}
			}
		}
	}
}

public virtual void Main()
{
}
}
