/*
 * Fills a shop entry's two labels from values set in the inspector: the amount to buy and a price
 * rounded to cents and shown after the currency prefix.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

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
	// Rounds to cents through float. For example, 1.994 becomes Round(199.4) = 199, then 1.99, and
	// the label reads "$1.99".
	this.price = Mathf.Round((float)this.price * 100) / 100;
	this.numText.text = this.buyNum.ToString();
	this.priceText.text = this.buyText + this.price.ToString("F2");
}

public virtual void Update()
{
}

public virtual void Main()
{
}
}
