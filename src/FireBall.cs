/*
 * Spins constantly and, while the static born flag is set and a target exists, homes on it at 13
 * units per second. Hitting a Player sends it a FireBall message and broadcasts Fire; entering a
 * BOSS trigger sets House.Defeated.
 */
using UnityEngine;
using Fungus;

public class FireBall : MonoBehaviour {

	public static bool born;

	public Transform target;
	public int speed;

	private Vector3 start;



	// Use this for initialization
	void Start () {
		start = transform.position;
	}

	/// <summary>
	/// born is static, so clearing it stops homing on every FireBall.
	/// </summary>
	void reset () {
		born = false;
		transform.position = start;

	}
	void OnCollisionEnter(Collision other) {
		if (other.gameObject.CompareTag ("Player")) {
			other.gameObject.SendMessage ("FireBall");
			Flowchart.BroadcastFungusMessage("Fire");
			
		}
	}

	void OnTriggerEnter(Collider other) {
		if(other.gameObject.CompareTag("BOSS")) {
			House.Defeated = true;
		}
	}

	// Update is called once per frame
	void Update () {

		transform.Rotate (new Vector3 (80, 0, 0) * Time.deltaTime);

		if(born && target != null) {
			transform.LookAt(target);
			transform.Translate(Vector3.forward*Time.deltaTime*13f);
		}
	}
}
