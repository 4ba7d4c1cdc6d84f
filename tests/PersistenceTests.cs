/*
 * Checks that the database and the player record come from built-in defaults when no file exists,
 * are written to the persistent-data folder and read back unchanged. Each test gets a new
 * temporary folder; parallel runs are turned off because that path and the other Unity statics the
 * tests use are shared across the process. loadDB and loadPlayer create a fresh ScriptableObject
 * and call load before db or playerDO is read, and GameTests uses loadPlayer to preset and reread
 * players.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PersistenceTests
{
	public PersistenceTests()
	{
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
	}

	static DBService loadDB()
	{
		DBService dbService = ScriptableObject.CreateInstance(typeof(DBService)) as DBService;
		dbService.load();
		return dbService;
	}

	internal static Player loadPlayer()
	{
		Player player = ScriptableObject.CreateInstance(typeof(Player)) as Player;
		player.load();
		return player;
	}

	[Fact]
	public void DatabaseIsBuiltInUntilSavedThenReadBack()
	{
		DBService dbService = loadDB();
		Assert.Equal(7, dbService.db.balls.Count);
		Assert.Equal(7, dbService.db.doors.Count);
		// Built-in slots come in the order slot_3, slot_2, slot_1.
		Assert.Equal(new[] { "slot_3", "slot_2", "slot_1" }, dbService.db.slots.Select(s => s.key));
		Assert.Equal(-5.4f, dbService.db.slots[0].pos.x);
		Assert.Equal(322f, dbService.db.slots[1].rot.z);
		dbService.saveDB();
		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "hungrymouse_db.xml")));
		DBService reloaded = loadDB();
		// Key, position and z rotation are compared as joined strings, slot by slot in order.
		Assert.Equal(dbService.db.slots.Select(s => s.key + s.pos + s.rot.z), reloaded.db.slots.Select(s => s.key + s.pos + s.rot.z));
	}

	[Fact]
	public void EditSlotReplacesTheSlotWithItsKeyAndSaves()
	{
		DBService dbService = loadDB();
		Slot edited = new Slot { key = "slot_2", door = dbService.db.doors[0], pos = new Vector3(2, 3, 0) };
		// The slot with the same key is replaced rather than added, since the count stays 3, and
		// the change is on disk because a fresh load sees it.
		dbService.editSlot(edited);
		Slot saved = loadDB().db.slots.Single(s => s.key == "slot_2");
		Assert.Equal(3, loadDB().db.slots.Count);
		Assert.Equal(3f, saved.pos.y);
		Assert.Equal("black", saved.door.key);
	}

	[Fact]
	public void PlayerDefaultsAreSavedThenReadBack()
	{
		PlayerDO defaults = loadPlayer().playerDO;
		Assert.Equal(new object[] { 5, 3, 3, 1, true, true }, new object[] { defaults.numberOfHealth, defaults.numberOfSlowMotion, defaults.numberOfExplosion, defaults.numberOflevel, defaults.musicSound, defaults.musicGame });
		Player player = loadPlayer();
		player.playerDO.maxScore = 12;
		// No savePlayer call follows, so the reload finding maxScore 12 shows that the buy calls
		// save the whole record.
		player.buySlowMotion(2);
		player.buyExplosion(4);
		PlayerDO saved = loadPlayer().playerDO;
		Assert.Equal(new[] { 12, 2, 4 }, new[] { saved.maxScore, saved.numberOfSlowMotionBought, saved.numberOfExplosionBought });
	}

	[Fact]
	public void BuiltInPlayerXmlReads()
	{
		PlayerDO player = PlayerDO.LoadFromText(PlayerDO.getUserXml());
		Assert.Equal(new[] { 3, 3 }, new[] { player.numberOfSlowMotionBought, player.numberOfExplosionBought });
	}
}
