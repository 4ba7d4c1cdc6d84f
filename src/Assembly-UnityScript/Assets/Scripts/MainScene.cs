/*
 * Runs a splash timer: each frame's deltaTime is added until waitTime, four seconds, is reached,
 * and then the start_game scene loads.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class MainScene : MonoBehaviour
{
	public double waitTime;
	public double waitCounter;
	public MainScene()
	{
		waitTime = 4f;
	}

	public void Start()
	{
		waitCounter = 0;
	}

	public void Update()
	{
		if (waitCounter >= waitTime)
		{
			waitCounter = 0;
			SceneManager.LoadScene("start_game");
		}
		else
		{
			waitCounter += Time.deltaTime;
		}
	}

	public void Main()
	{
	}
}
