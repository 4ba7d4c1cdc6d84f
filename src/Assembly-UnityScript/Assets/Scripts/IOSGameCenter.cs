/*
 * Wraps Unity's Social API. Both public entry points first authenticate the local user and pass a
 * callback. After a successful login, DoLeaderboard shows the leaderboard UI, and
 * reportScoreToBoard submits the integer stored under the PlayerPrefs key maxScore. A failed login
 * or report is only logged.
 */
using System;
using UnityEngine;

[Serializable]
public class IOSGameCenter : MonoBehaviour
{
	public void DoLeaderboard()
	{
		Social.localUser.Authenticate(ProcessAuthentication);
	}

	public void ProcessAuthentication(bool success)
	{
		if (success)
		{
			Debug.Log("Authentication successful");
			Social.CreateLeaderboard();
			Social.CreateLeaderboard().id = "YOUR_LEADERBOARD_ID";
			Social.ShowLeaderboardUI();
		}
		else
		{
			Debug.Log("Failed to authenticate");
		}
	}

	public void reportScoreToBoard()
	{
		Social.localUser.Authenticate(ReportScore);
	}

	public void ReportScore(bool success)
	{
		if (success)
		{
			Debug.Log("Authentication successful");
			Social.CreateLeaderboard();
			Social.CreateLeaderboard().id = "YOUR_LEADERBOARD_ID";
			// The score comes from PlayerPrefs, not from PlayerDO, so it reflects whatever was
			// last written under the key maxScore.
			Social.ReportScore(PlayerPrefs.GetInt("maxScore"), "YOUR_LEADERBOARD_ID", delegate(bool result)
			{
				if (result)
				{
					Debug.Log("Successfully reported timeElapsed, Virgin:" + PlayerPrefs.GetInt("maxScore"));
				}
				else
				{
					Debug.Log("Failed to report timeElapsed");
				}
			});
		}
		else
		{
			Debug.Log("Failed to authenticate");
		}
	}

	public void Main()
	{
	}
}
