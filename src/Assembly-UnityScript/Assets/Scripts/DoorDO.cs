using System;
using System.Collections.Generic;

[Serializable]
public class DoorDO
{
public string key;

public string doorPath;

public System.Collections.Generic.List<BallTypeDO> acceptTypes;

public DoorDO()
{
	this.acceptTypes = new System.Collections.Generic.List<BallTypeDO>();
}
}
