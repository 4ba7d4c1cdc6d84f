using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CreateBall : MonoBehaviour
{
public CreateBall()
{
}

public virtual void Awake()
{
}

public virtual void Update()
{
}

public virtual void Main()
{
}
}
