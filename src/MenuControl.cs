using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuControl : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	
		// H loads Scene1 and replaces all loaded scenes.
		if(Input.GetKeyDown(KeyCode.H)) {
			SceneManager.LoadSceneAsync("Scene1", LoadSceneMode.Single);
		}
	}
}
