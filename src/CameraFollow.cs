using UnityEngine;

public class CameraFollow : MonoBehaviour {

	/// <summary>
	/// The player is followed but never cleared here; FixedUpdate does nothing while it is null.
	/// </summary>
	public GameObject player;		//Public variable to store a reference to the player game object


	public Vector3 offset;			//Public variable to store the offset distance between the player and camera

	public float spd;

	public bool look;

	public float distance = 180f;

	public Vector3 height = new Vector3(0f, 33f, -20f);

	private int limit = 90;

	public bool playMusic = true;

	private AudioSource me;

	// Use this for initialization
	void Start ()
	{
		print("Test");
		me=GetComponent<AudioSource>();
		//Calculate and store the offset value by getting the distance between the player's position and camera's position.
		offset = transform.position - player.transform.position + height;
		transform.LookAt(player.transform.position);
	}

	void Update() {
		// Music is toggled by volume only, so the clip keeps playing while muted.
		if(Input.GetKeyDown(KeyCode.M)) {
			if(playMusic) {
				print("Music off");
				playMusic = false;
				me.volume = 0;
			}
			else {
				playMusic = true;
				me.volume = 1;
				print("Music on");
			}
		}
	}

	void FixedUpdate ()

	{
		if (player != null) {
			if(look) {
				transform.LookAt(player.transform.position);
			}
			// Holds the camera exactly distance from the player along its current direction, then
			// raises it by height. With the defaults that is 180 units out, plus 33 up and 20
			// back.
			transform.position = player.transform.position + (transform.position - player.transform.position).normalized * distance + height;
			// Only this direction is clamped. eulerAngles.x is read in the range 0 to 360, and
			// orbiting stops once it reaches limit (90).
			if (Input.GetKey (KeyCode.LeftBracket) && transform.eulerAngles.x<limit) {
				
				transform.RotateAround (player.transform.position, Vector3.right, spd * -1f * Time.deltaTime);
			}
			if (Input.GetKey (KeyCode.RightBracket)) {
				transform.RotateAround (player.transform.position, Vector3.right, spd * 1f * Time.deltaTime);
			}
		}
	
	}
}
