using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// On the level-select screen's Loading object: once SelectionScene.OpenLevel shows it, it loads the
/// gameplay scene.
/// </summary>
public class LoadingScript : MonoBehaviour {

	void Start () {
		SceneManager.LoadScene ("GamePlay");
	}
}
