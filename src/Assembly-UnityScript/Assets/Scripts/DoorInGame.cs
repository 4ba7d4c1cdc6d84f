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
			BallInGame bg = other.transform.GetComponent("BallInGame") as BallInGame;
			start_game s = Camera.main.GetComponent("start_game") as start_game;
			s.lockChange = false;
			if (bg.ballKey == doorKey)
			{
				s.player.playerDO.lastScore = s.player.playerDO.lastScore + s.player.playerDO.numberOflevel;
				s.doorTrue.Play();
			}
			else
			{
				s.player.playerDO.numberOfHealth = s.player.playerDO.numberOfHealth - 1;
				s.doorFalse.Play();
			}
			s.updateTexts();
			s.player.savePlayer();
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
