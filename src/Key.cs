/*
 * Key pickup: its first collision with the Player sets DoltMove.gotkey, plays a sound and makes
 * the key follow target at a fixed distance; it hides itself once DoltMove.past is set.
 */
using UnityEngine;

public class Key : MonoBehaviour 
{
	public AudioClip pickup;

	private AudioSource me;
	public Transform target;
	public int spd;

	
	public float distance = 10f;
	public float change = 180f;

	public GUIText displayText;
	
	public int Delay = 800;
	public int realDelay;

	private bool active;

	private float volLowRange = .5f;
	private float volHighRange = 1f;
	
	void Start()
	{
		realDelay = Delay;
		me=GetComponent<AudioSource>();
	}
	
	void OnCollisionEnter(Collision other) {
		if (other.gameObject.CompareTag ("Player")) {
			if(DoltMove.gotkey == false) {
				Fungus.Flowchart.BroadcastFungusMessage("Key");
				active = true;
				DoltMove.gotkey = true;

				float vol = Random.Range(volLowRange, volHighRange);
				me.PlayOneShot(pickup, vol);
			}
			
		}
	}

	
	void FixedUpdate () {
		
		
		if(DoltMove.past) {
			gameObject.SetActive(false);
		}
		
		if (target != null && active) {
			transform.LookAt(target);
			// Keeps the current direction from the target but fixes the gap at distance.
			transform.position = target.position + (transform.position - target.position).normalized * distance;
			// Raises the key one unit per physics step while it is below the target.
			if (transform.position.y<target.position.y) {
				transform.position=transform.position + Vector3.up;
			}
			
			
			// The bracket keys orbit the key around the target's vertical axis at spd degrees per
			// second.
			if (Input.GetKey (KeyCode.LeftBracket)) {
				transform.RotateAround (target.transform.position, Vector3.up, spd * -1 * Time.deltaTime);
				
			}
			if (Input.GetKey (KeyCode.RightBracket)) {
				transform.RotateAround (target.transform.position, Vector3.up, spd * Time.deltaTime);
			}
		}
		
	}
}
