using UnityEngine;

/// <summary>
/// Sits on each level's NGUICamera: knows whether the player is dead and ends the level when it is.
/// </summary>
public class Gameplay : MonoBehaviour {

	public static bool PlayerDead;

	/// <summary>
	/// Pauses the level and shows its game over panel.
	/// </summary>
	public void GameOverFunction()
	{
		Time.timeScale = 0;
		GameObject.Find("GameOverPanel").GetComponent<UIPanel>().alpha = 1;
	}
}
