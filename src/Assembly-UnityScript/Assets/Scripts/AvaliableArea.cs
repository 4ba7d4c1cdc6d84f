using System;
using UnityEngine;
using UnityScript.Lang;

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

public virtual void OnTriggerEnter2D(Collider2D other)
{
	if (((Component)((Collider2D)other).transform).tag == "ball")
	{
		BallInGame ballInGame = ((BallInGame)((Component)((Collider2D)other).transform)
			.GetComponent("BallInGame"));
		((BallInGame)ballInGame).movable = true;
	}
}

public virtual void OnTriggerExit2D(Collider2D other)
{
	if (((Component)((Collider2D)other).transform).tag == "ball")
	{
		BallInGame ballInGame = ((BallInGame)((Component)((Collider2D)other).transform)
			.GetComponent("BallInGame"));
		((BallInGame)ballInGame).movable = false;
	}
}

public virtual void Main()
{
}
}
