using System;
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class BuyNumbers : MonoBehaviour
{
public string buyText;

public double price;

public int buyNum;

public Text numText;

public Text priceText;

public BuyNumbers()
{
	this.buyText = "$";
}

public virtual void Start()
{
	this.price = (float)Mathf.Round((float)((float)((float)this.price * (float)100))) /
		(float)100;
	((Text)this.numText).text = this.buyNum.ToString();
	((Text)this.priceText).text = ((string)RuntimeServices.op_Addition(this.buyText, this.price.ToString(
		"F2")));
}

public virtual void Update()
{
}

public virtual void Main()
{
}
}
