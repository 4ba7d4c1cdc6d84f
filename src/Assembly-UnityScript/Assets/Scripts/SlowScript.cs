/*
 * Acts as the slow-motion button. A click that lands on this object's own 2D collider spends a
 * free charge, or a bought one once the free charges are used up. It then adds activeTimeConst
 * seconds and saves the player. While activeTime is positive, every ball tagged "ball" is passed
 * to start_game with slowConst each frame and the countdown text is shown. Otherwise, the text is
 * hidden.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SlowScript : MonoBehaviour
{
	public double activeTimeConst;
	public double activeTime;
	public double slowConst;
	public SlowScript()
	{
		activeTimeConst = 10f;
		slowConst = 0.5f;
	}

	public void Start()
	{
	}

	public void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			// A zero direction makes the raycast test only the point under the cursor. Comparing
			// instance IDs confirms that the collider hit is this object's own.
			if (hit.collider != null && hit.collider.GetInstanceID() == transform.GetComponent<Collider2D>().GetInstanceID())
			{
				start_game sm = Camera.main.GetComponent("start_game") as start_game;
				if (sm.player.playerDO.numberOfSlowMotion > 0 || sm.player.playerDO.numberOfSlowMotionBought > 0)
				{
					// Clicks stack: a click with 4 seconds left leaves 14 seconds.
					activeTime += activeTimeConst;
					if (sm.player.playerDO.numberOfSlowMotion > 0)
					{
						sm.player.playerDO.numberOfSlowMotion = sm.player.playerDO.numberOfSlowMotion - 1;
					}
					else if (sm.player.playerDO.numberOfSlowMotionBought > 0)
					{
						sm.player.playerDO.numberOfSlowMotionBought = sm.player.playerDO.numberOfSlowMotionBought - 1;
					}
					sm.updateTexts();
					sm.player.savePlayer();
				}
			}
		}
		start_game sl = Camera.main.GetComponent("start_game") as start_game;
		if (activeTime > 0)
		{
			GameObject[] balls = GameObject.FindGameObjectsWithTag("ball");
			for (int i = 0; i < balls.Length; i++)
			{
				BallInGame ballInGame = balls[i].GetComponent("BallInGame") as BallInGame;
				sl.updateBallSpeedWithConst(ballInGame, slowConst);
			}
			sl.slowRemainingTimeText.enabled = true;
			sl.slowRemainingTimeText.text = UnityBuiltins.parseInt(activeTime).ToString();
			// The countdown is frame-based, so the slowdown lasts until the accumulated deltaTime
			// uses up activeTime.
			activeTime -= Time.deltaTime;
		}
		else
		{
			sl.slowRemainingTimeText.enabled = false;
		}
	}

	public void Main()
	{
	}
}
