// Stand-in for the AdMob ad plugin (an ad service, not rebuilt): showing an ad only says so.
using System;
using UnityEngine;

[Serializable]
public class AdmobManager : MonoBehaviour
{
	public void ControlAdShow()
	{
		Debug.Log("Ad shown");
	}
}
