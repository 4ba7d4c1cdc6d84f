/*
 * Serializable record naming a ball type, with a type key and a display name.
 */
using System;

[Serializable]
public class BallTypeDO
{
public string type;

/// <summary>
/// Display name; the built-in XML pairs it with a type key, for example Black with black.
/// </summary>
public string name;

public BallTypeDO()
{
}
}
