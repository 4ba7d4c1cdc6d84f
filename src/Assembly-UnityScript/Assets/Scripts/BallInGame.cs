using System;
using UnityEngine;
using UnityScript.Lang;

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
	this.speedConst = (float)3;
	this.speedCoef = (float)3;
	this.wait = true;
}

public virtual void Start()
{
	this.endPoint = Vector3.down;
}

public virtual void Update()
{
	if (!this.wait)
	{
		if (!this.destroyMe)
		{
			((Transform)this.transform).position = ((Transform)this.transform).position + ((this.endPoint) * (
				(float)this.speedCoef)) * (((float)Time.deltaTime));
		}
		else
		{
			float alpha = ((float)(((Renderer)((Component)this).GetComponent<Renderer>()).material.color.a - ((float)Time.deltaTime) * 2));
			Color color = ((Color)((Renderer)((Component)this).GetComponent<Renderer>()).material.color);
			color.a = alpha;
			((Material)((Renderer)((Component)this).GetComponent<Renderer>()).material).color = ((Color)
				color);
			if (!(((Renderer)((Component)this).GetComponent<Renderer>()).material.color.a > (float)0))
			{
				UnityEngine.Object.Destroy(((Component)this).gameObject);
			}
		}
	}
}

public virtual void turnMe(Vector3 rotation)
{
	((Transform)this.transform).Rotate(((Vector3)(((Vector3)rotation) * ((float)(-90)))));
}

public virtual void destroyBall()
{
	this.destroyMe = true;
}

public virtual void Main()
{
}
}
