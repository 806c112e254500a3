/*
 * Swaps between Mat1 and Mat2 as the mouse enters and leaves. A left click over the object
 * asynchronously loads Scene1, replacing the open scenes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OnMouseClick : MonoBehaviour {
	
	public Renderer rend;
	public Material Mat1;
	public Material Mat2;
	
	void Start() {
		rend=GetComponent<Renderer>();
		rend.enabled = true;
	}
	void OnMouseEnter() {
		rend.sharedMaterial = Mat1;
	}
	void OnMouseExit() {
		rend.sharedMaterial = Mat2;
	}
	void OnMouseOver() {
		if (Input.GetMouseButtonDown(0)) {
			SceneManager.LoadSceneAsync("Scene1", LoadSceneMode.Single);
		}
	}
}
