/*
 * Holds one door placement as an XML-serializable record: a key, the door data, and a position and
 * rotation that both start at zero.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

[Serializable]
[XmlRootAttribute("slot")]
public class Slot
{
	public string key;
	public DoorDO door;
	public Vector3 pos;
	public Vector3 rot;
	public Slot()
	{
		pos = Vector3.zero;
		rot = Vector3.zero;
	}
}
