/*
 * Plain serializable record for one ball entry in the XML data.
 */
using System;

[Serializable]
public class BallDO
{
public string key;

public string ballPath;

public int score;

/// <summary>
/// Nested ball-type record; in the XML it appears as a child type element.
/// </summary>
public BallTypeDO type;

public BallDO()
{
}
}
