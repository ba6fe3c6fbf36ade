using UnityEngine;

/// <summary>
/// On the objects tagged "load" to "load4": loads the scene at build index level when a menu sends
/// LoadNextLevel.
/// </summary>
public class levelloader : MonoBehaviour {

	public int level;

	public void LoadNextLevel () {
		Application.LoadLevel (level);
	}
}
