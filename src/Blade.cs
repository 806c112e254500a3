/*
 * Keeps this object on a circle of radius distance around target. The bracket keys swing it around
 * the target's vertical axis at spd degrees per second. Any GOLT-tagged object that enters its
 * trigger is switched off.
 */
using UnityEngine;

public class Blade : MonoBehaviour {

	public Transform target;
	public int spd;
	
	public float distance = 10f;
	public float change = 180f;

	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter(Collider other) {
		if (other.gameObject.CompareTag("GOLT")) {
			other.gameObject.SetActive (false);
		}
	}

	void FixedUpdate() {
	
	}

	// Update is called once per frame
	void Update () {

		if (target != null) {
			// Re-projecting every frame keeps the radius fixed even when target moves.
			transform.position = target.position + (transform.position - target.position).normalized * distance;
			if (Input.GetKey (KeyCode.LeftBracket)) {
				transform.RotateAround (target.transform.position, Vector3.up, spd * -1 * Time.deltaTime);

			}
			if (Input.GetKey (KeyCode.RightBracket)) {
				transform.RotateAround (target.transform.position, Vector3.up, spd * Time.deltaTime);
				
			}
		}
	}
}
