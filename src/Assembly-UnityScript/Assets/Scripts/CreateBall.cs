/*
 * Empty MonoBehaviour; its Awake and Update methods do nothing.
 */
using System;
using UnityEngine;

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
