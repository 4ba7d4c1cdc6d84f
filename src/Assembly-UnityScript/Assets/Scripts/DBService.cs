/*
 * Holds the game's DataBase and saves it as an XML file under Application.persistentDataPath. The
 * load method reads the saved file if there is one and otherwise uses the built-in defaults.
 * saveDB and editSlot write the whole database back to that same file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

[Serializable]
public class DBService : MonoBehaviour
{
public DataBase db;

[NonSerialized]
public static string fileName = "hungrymouse_db.xml";

public DBService()
{
}

/// <summary>
/// Run this before saveDB or editSlot, because both use db. The defaults are written to disk only
/// when one of those methods is called.
/// </summary>
public virtual void load()
{
	if (this.dataBaseExists(DBService.fileName))
	{
		this.db = DataBase.Load(Path.Combine(Application.persistentDataPath, DBService.fileName));
	}
	else
	{
		this.db = DataBase.LoadFromText();
	}
}

public virtual bool dataBaseExists(string filename)
{
	return File.Exists(Path.Combine(Application.persistentDataPath, filename));
}

public virtual void saveDB()
{
	this.db.Save(Path.Combine(Application.persistentDataPath, DBService.fileName));
}

/// <summary>
/// Puts the edited slot first and keeps every other slot whose key differs, in order. For example,
/// editing slot_2 in [slot_3, slot_2, slot_1] gives [slot_2', slot_3, slot_1]. Any number of old
/// slots with that key are removed. The file is then saved right away.
/// </summary>
public virtual void editSlot(Slot editedSlot)
{
	List<Slot> temp = new List<Slot>();
	temp.Add(editedSlot);
	foreach (Slot slot in this.db.slots)
	{
		if (slot.key != editedSlot.key)
		{
			temp.Add(slot);
		}
	}
	this.db.slots = temp;
	this.db.Save(Path.Combine(Application.persistentDataPath, DBService.fileName));
}
}
