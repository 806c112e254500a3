/*
 * Moves the object each physics step in one of four random directions. It picks a new direction
 * every Delay+1 steps and steps back to its last recorded position on hitting a WALL.
 */
using UnityEngine;

public class GoltMovement : MonoBehaviour {

	public int spd;

	public int Delay;
	private int realDelay;
	private float Phase;

	private Vector3 prev;

	public GameObject walls;

	// Use this for initialization
	void Start () {
		realDelay = Delay;
		DecidePhase();
	}

	void OnCollisionEnter(Collision collision) {
		if (collision.gameObject.CompareTag("WALL")) {
			// prev holds the position recorded at the end of the last FixedUpdate.
			transform.position = prev;
		}
	}

	void FixedUpdate () {
		if(Delay != 0) {
			Delay--;
		}
		else {
			DecidePhase();
		}
		if(Phase == 0) {
			transform.Translate(Vector3.right*(Time.deltaTime*spd));
		}
		else if(Phase==1) {
			transform.Translate(Vector3.left*(Time.deltaTime*spd));
		}
		else if(Phase==2) {
			transform.Translate(Vector3.up*(Time.deltaTime*spd));
		}
		else {
			transform.Translate(Vector3.down*(Time.deltaTime*spd));
		}
		prev = transform.position;
	}

	void DecidePhase() {
		// Random.value lies in [0,1], so this gives 0 to 3. A value of exactly 1 gives 4, which
		// takes the down branch.
		Phase = Mathf.Floor((Random.value) * 4f);
		Delay=realDelay;
	}
}
