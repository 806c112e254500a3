/*
 * Snaps the object to one of four facings from WASD or the arrow keys, keeping the X and Z angles
 * fixed at ex and ze. W/Up, A/Left, S/Down and D/Right give Y angles of -90, 180, 90 and 0. When
 * several keys are held, the last matching check wins, because each one overwrites the rotation.
 */
using UnityEngine;

public class DoltRotate : MonoBehaviour {

	private float ex	=-60f;
	private float ze	= 90f;

	void Update () {

		if(Input.GetKey(KeyCode.W)) {
			transform.rotation = Quaternion.Euler(new Vector3(ex, -90f, ze));
		}
		if(Input.GetKey(KeyCode.A)) {
			transform.rotation = Quaternion.Euler(new Vector3(ex, 180f, ze));
		}
		if(Input.GetKey(KeyCode.S)) {
			transform.rotation = Quaternion.Euler(new Vector3(ex,  90f, ze));
		}
		if(Input.GetKey(KeyCode.D)) {
			transform.rotation = Quaternion.Euler(new Vector3(ex,   0f, ze));
		}
		if(Input.GetKey(KeyCode.UpArrow)) {
			transform.rotation = Quaternion.Euler(new Vector3(ex, -90f, ze));
		}
		if(Input.GetKey(KeyCode.LeftArrow)) {
			transform.rotation = Quaternion.Euler(new Vector3(ex, 180f, ze));
		}
		if(Input.GetKey(KeyCode.DownArrow)) {
			transform.rotation = Quaternion.Euler(new Vector3(ex,  90, ze));
		}
		if(Input.GetKey(KeyCode.RightArrow)) {
			transform.rotation = Quaternion.Euler(new Vector3(ex,   0f, ze));
		}
	}

}
