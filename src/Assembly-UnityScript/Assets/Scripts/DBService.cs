using System;
using System.IO;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class DBService : MonoBehaviour
{
public DataBase db;

[NonSerialized]
public static string fileName = ((string)"hungrymouse_db.xml");

public DBService()
{
}

public virtual void load()
{
	if (this.dataBaseExists(DBService.fileName))
	{
		((DBService)this).db = DataBase.Load(Path.Combine(Application.persistentDataPath, 
			DBService.fileName));
	}
	else
	{
		((DBService)this).db = DataBase.LoadFromText();
	}
}

public virtual bool dataBaseExists(string filename)
{
	return File.Exists(Path.Combine(Application.persistentDataPath, filename));
}

public virtual void saveDB()
{
	((DataBase)this.db).Save(Path.Combine(Application.persistentDataPath, ((string)DBService
		.fileName)));
}

public virtual void editSlot(Slot editedSlot)
{
	System.Collections.Generic.List<Slot> temp = new System.Collections.Generic.List
		<Slot>();
	((System.Collections.Generic.List<Slot>)temp).Add(editedSlot);
	System.Collections.IEnumerator items = ((System.Collections.IEnumerator)UnityRuntimeServices
		.GetEnumerator((object)((DataBase)this.db).slots));
	while (((System.Collections.IEnumerator)items).MoveNext())
	{
		object item = (object)((System.Collections.IEnumerator)items).Current;
		if (!(item is Slot))
		{
			item = (object)((Slot)RuntimeServices.Coerce(item, typeof(Slot)));
		}
		Slot slot = (Slot)item;
		if (((Slot)slot).key != ((Slot)editedSlot).key)
		{
			((System.Collections.Generic.List<Slot>)temp).Add(slot);
			UnityRuntimeServices.Update((System.Collections.IEnumerator)items, (object)((
				object)slot));
		}
	}
	((DataBase)this.db).slots = temp;
	((DataBase)this.db).Save(Path.Combine(Application.persistentDataPath, ((string)DBService
		.fileName)));
}
}
