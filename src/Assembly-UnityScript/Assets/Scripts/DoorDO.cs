/*
 * Serializable record for one door: a key, a doorPath string and the list of ball types it
 * accepts.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class DoorDO
{
public string key;

public string doorPath;

public List<BallTypeDO> acceptTypes;

public DoorDO()
{
	// Starts acceptTypes as an empty list, so a door with no acceptTypes element still has a
	// usable list.
	this.acceptTypes = new List<BallTypeDO>();
}
}
