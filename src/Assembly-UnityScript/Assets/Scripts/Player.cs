/*
 * Owns the player's PlayerDO and persists it as player.xml under Application.persistentDataPath.
 * load reads that file if it exists; otherwise it builds default values and writes them straight
 * away. savePlayer overwrites the file, and both buy methods add to a bought power-up count and
 * then save.
 */
using System;
using System.IO;
using UnityEngine;

[Serializable]
public class Player : MonoBehaviour
{
	public PlayerDO playerDO;
	[NonSerialized]
	public static string fileName = "player.xml";
	/// <summary>
	/// The shown scene controllers call this right after creating a Player and before reading
	/// playerDO.
	/// </summary>
	public void load()
	{
		if (playerExists(fileName))
		{
			playerDO = PlayerDO.Load(Path.Combine(Application.persistentDataPath, fileName));
		}
		else
		{
			// The first-run defaults are five health, three free charges of each power-up, none
			// bought, level 1, both music flags on and displayADDS 0.
			playerDO = new PlayerDO();
			playerDO.maxScore = 0;
			playerDO.lastScore = 0;
			playerDO.numberOfHealth = 5;
			playerDO.numberOfSlowMotion = 3;
			playerDO.numberOfExplosion = 3;
			playerDO.numberOfSlowMotionBought = 0;
			playerDO.numberOfExplosionBought = 0;
			playerDO.numberOflevel = 1;
			playerDO.musicSound = true;
			playerDO.musicGame = true;
			playerDO.displayADDS = 0;
			playerDO.Save(Path.Combine(Application.persistentDataPath, fileName));
		}
	}

	public bool playerExists(string filename)
	{
		return File.Exists(Path.Combine(Application.persistentDataPath, filename));
	}

	public void savePlayer()
	{
		playerDO.Save(Path.Combine(Application.persistentDataPath, fileName));
	}

	public void buySlowMotion(int numOfBuy)
	{
		if (playerDO.numberOfSlowMotionBought != null)
		{
			// Bought charges are separate from free ones, and SlowScript spends them only after
			// the free count reaches zero.
			playerDO.numberOfSlowMotionBought = playerDO.numberOfSlowMotionBought + numOfBuy;
			savePlayer();
		}
	}

	public void buyExplosion(int numOfExplosion)
	{
		if (playerDO.numberOfExplosionBought != null)
		{
			playerDO.numberOfExplosionBought = playerDO.numberOfExplosionBought + numOfExplosion;
			savePlayer();
		}
	}
}
