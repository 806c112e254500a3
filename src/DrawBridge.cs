using UnityEngine;

public class DrawBridge : MonoBehaviour {

	// Update is called once per frame
	void Update () {

		if(DoltMove.WiseFirst == false) {
			if(transform.rotation.z>0f) {
				transform.Rotate(new Vector3(0,0,-1) * (24f*Time.deltaTime));
			}
		}
	}
}
