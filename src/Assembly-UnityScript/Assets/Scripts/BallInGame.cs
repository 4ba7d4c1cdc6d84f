/*
 * Drives one ball on screen. While wait is false, each frame either moves the ball along endPoint
 * at speedCoef units per second or, once destroyBall has set destroyMe, fades it out and destroys
 * it. Other scripts read or set wait and movable, and turnMe rotates the ball.
 */
using System;
using UnityEngine;

[Serializable]
public class BallInGame : MonoBehaviour
{
public string ballKey;

public double speedConst;

public double speedCoef;

public Vector3 endPoint;

public bool movable;

public bool wait;

public bool destroyMe;

public BallInGame()
{
	this.speedConst = 3;
	this.speedCoef = 3;
	// Balls start out waiting, so Update does nothing until some other code clears wait.
	this.wait = true;
}

public virtual void Start()
{
	// With endPoint set to Vector3.down and speedCoef 3, a frame of 0.02 s moves the ball 3 × 0.02
	// = 0.06 units down.
	this.endPoint = Vector3.down;
}

public virtual void Update()
{
	if (!this.wait)
	{
		if (!this.destroyMe)
		{
			this.transform.position = this.transform.position + this.endPoint * (float)this.speedCoef * Time.deltaTime;
		}
		else
		{
			// Alpha drops by 2 per second, so a fully opaque ball (alpha 1) fades out in about 0.5
			// s and is then destroyed.
			float alpha = GetComponent<Renderer>().material.color.a - Time.deltaTime * 2;
			Color color = GetComponent<Renderer>().material.color;
			color.a = alpha;
			GetComponent<Renderer>().material.color = color;
			if (!(GetComponent<Renderer>().material.color.a > 0))
			{
				Destroy(gameObject);
			}
		}
	}
}

public virtual void turnMe(Vector3 rotation)
{
	// A rotation of (0, 0, 1) becomes Rotate(0, 0, -90), which turns the ball a quarter turn about
	// z.
	this.transform.Rotate(rotation * -90);
}

public virtual void destroyBall()
{
	// Only sets the flag; the fade and the destroy happen later in Update, and only while wait is
	// false.
	this.destroyMe = true;
}

public virtual void Main()
{
}
}
