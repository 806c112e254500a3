/*
 * Collectible phone that spins 45 degrees per second; touching the Player sets DoltMove.phone, and
 * the next Update then broadcasts Found and disables the phone.
 */
using UnityEngine;
using Fungus;

public class Phone : MonoBehaviour {

	public AudioClip pickup;
	
	private Transform Player;

	public float distance = 10f;

	private float volLowRange = .5f;
	private float volHighRange = 1f;

	// Use this for initialization
	void Start () {
	
	}
	
	void OnCollisionEnter(Collision other) {
		if (other.gameObject.CompareTag ("Player")) {
			if(!DoltMove.phone) {
				DoltMove.phone = true;

				float vol = Random.Range(volLowRange, volHighRange);
				// Played through the player's AudioSource, which stays active after this object is
				// disabled.
				other.gameObject.GetComponent<AudioSource>().PlayOneShot(pickup, vol);
			}
		}
	}
	void Update () {

		if(!DoltMove.WiseFirst) {
			gameObject.SetActive(false);
		}
				
		transform.Rotate(new Vector3(0,0,45) * Time.deltaTime);
		if(DoltMove.phone) {
			Fungus.Flowchart.BroadcastFungusMessage("Found");
			gameObject.SetActive(false);
		}
	}
}
