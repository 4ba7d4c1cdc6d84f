/*
 * Returns from the store to the scene index saved under prev_scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class StoreScene : MonoBehaviour
{
	public void backScene()
	{
		SceneManager.LoadScene(PlayerPrefs.GetInt("prev_scene"));
	}
}
