/*
 * Lets a ball move only while it is inside this object's 2D trigger area. The trigger callbacks
 * find the ball's BallInGame component and switch its movable flag on when the ball enters and off
 * when it leaves.
 */
using System;
using UnityEngine;

[Serializable]
public class AvaliableArea : MonoBehaviour
{
public AvaliableArea()
{
}

public virtual void Start()
{
}

public virtual void Update()
{
}

/// <summary>
/// Only colliders tagged "ball" are handled; every other object that enters the trigger is ignored.
/// </summary>
public virtual void OnTriggerEnter2D(Collider2D other)
{
	if (other.transform.tag == "ball")
	{
		BallInGame ballInGame = other.transform.GetComponent("BallInGame") as BallInGame;
		ballInGame.movable = true;
	}
}

/// <summary>
/// Turns movable off again on exit, so the flag is true only while the ball overlaps the area.
/// </summary>
public virtual void OnTriggerExit2D(Collider2D other)
{
	if (other.transform.tag == "ball")
	{
		BallInGame ballInGame = other.transform.GetComponent("BallInGame") as BallInGame;
		ballInGame.movable = false;
	}
}

public virtual void Main()
{
}
}
