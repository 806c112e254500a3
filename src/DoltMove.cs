/*
 * Moves the player with the input axes, or pushes it forward at a fixed speed while it is on a
 * runway, and reacts to tagged triggers by respawning, playing sounds, changing the score and
 * broadcasting Fungus messages. Static fields pass state to other scripts: Phone sets phone, Key
 * sets gotkey and reads past, and House reads score. Start has to run first because it caches the
 * Rigidbody and AudioSource and sizes the frame-count timers from Delay.
 */
using UnityEngine;
using Fungus;

public class DoltMove : MonoBehaviour {

	public static bool phone;

	public static bool run;

	public float GravityAMT;

	public static int MOLT;

	public static bool WiseFirst = true;

	/// <summary>
	/// Static so that House can save it at the end; it drops by one every half second through
	/// ScoreUpdate and gains 150 for each cake.
	/// </summary>
	public static int score = 10000;

	public GameObject place;

	public GUIText scoreText;

	public AudioClip jumpsound;

	public AudioClip DamageSound;

	public AudioClip pickup;

	private AudioSource me;

	private int Deaths;

	private int goltDeaths;
	
	void Start () {
		me=GetComponent<AudioSource>();
		// GOLT triggers push with double the boost force, e.g. a pwr of 40 gives 80.
		ppwr = pwr * 2;
		rb = GetComponent<Rigidbody>();
		// Snapshot of the inspector Delay, because Update counts Delay itself down; with the
		// default 900 the spike timer becomes 1150 frames and the others 900.
		realDelay = Delay;
		goltdelay = realDelay;
		spikedelay = realDelay + 250;
		startpoint = transform.position;
		fall = realDelay;
		platform_delay = realDelay;
		fast = 50;
		Physics.gravity = new Vector3(0, GravityAMT, 0);
		scoreText.text = score + "";
		// From two seconds in, the score loses two points a second, and the locked-door return
		// point is resampled every second.
		InvokeRepeating("ScoreUpdate", 2, .5f);
		InvokeRepeating("MovingPoint", 2, 1);

	}

	private Rigidbody rb;

	public int HP;

	public int spd;

	private int fast;

	public int pwr;

	private int ppwr;

	private int realDelay;

	public GUIText displayText;

	public GUIText otherText;

	private int textlevel=1;

	public int Delay = 900;

	private bool firstFall= true;

	private bool firstCheckpoint = true;
	private bool firstCheckpoint2 = true;

	private Vector3 startpoint;

	public static bool past;

	private bool golts;
	private int goltdelay;

	private bool first = true;

	private int jumpdelay;

	public static bool jumps;
	private int spikedelay;
	private bool spikes;

	private int key1;
	private bool key2;

	private int cake;
	private bool caked;

	private Vector3 movingpoint;

	public static bool gotkey;

	private bool noRepeat = true;

	private bool fell;
	private int fall;

	private int platform_delay;

	private bool firstspike = true;

	private float Phase;

	private float volLowRange = .5f;
	private float volHighRange=1.5f;

	// Update is called once per frame
	void Update () {
		if(first == false) {
			running();

		}

		if(golts) {
			badgolt();	
		}
		if(spikes) {
			ouch();

		}
		if(caked) {
			bake();

		}
		if(fell) {
			dead ();
		}
		// Counts frames, not seconds; once it reaches zero, textlevel rises and the text is
		// cleared on every later frame until DecidePhase refills it.
		Delay--;
		if (Delay <= 0) {
			textlevel++;
			displayText.text = "";
		}

	}

	void FixedUpdate() {
		// On a runway the axes are ignored and the body moves along its local forward axis at
		// fast, which Start sets to 50 units per second.
		if (!run) {
			float moveHorizontal = Input.GetAxis ("Horizontal");
			float moveVertical = Input.GetAxis ("Vertical");
			transform.Translate (spd * moveHorizontal * Time.deltaTime, 0, spd * moveVertical * Time.deltaTime);
		} else if (run) {
			transform.Translate(0,0,fast*Time.deltaTime);
		}


		
	}
	void OnTriggerExit(Collider other) {
		if(other.gameObject.CompareTag("Runway")) {
			run = false;
			// Leaving a runway arms running(), which then shows the runway message for
			// platform_delay frames.
			first = false;
		}
	}

	void OnTriggerStay(Collider other) 
	{
		if (other.gameObject.CompareTag ("Boost"))
		{
			if(jumps==false) {
				Flowchart.BroadcastFungusMessage ("JUMP");
				jumps = true;
			}
			// Applied on every physics step spent inside the boost, so longer contact gives more
			// lift.
			rb.AddRelativeForce(Vector3.up*pwr);
		}
	}

	void FireBall() {
		place.SendMessage("reset");
		transform.position = startpoint;
	}

	void OnTriggerEnter(Collider other){
		if(other.gameObject.CompareTag("BOSS")) {
			// Re-arms the Awoke message whenever the boss is asleep again, so it is broadcast once
			// per awakening.
			if(House.awaken == false) {
				noRepeat = true;
			}
			if(noRepeat) {
				House.awaken = true;
				Flowchart.BroadcastFungusMessage("Awoke");
				noRepeat = false;
			}
		}
		if (other.gameObject.CompareTag ("Boost")) {
			float vol = Random.Range (volLowRange, volHighRange);
			me.PlayOneShot(jumpsound, vol);
		}
		if(other.gameObject.CompareTag("Wise")) {
			if(phone) {
				WiseFirst = false;
				Flowchart.BroadcastFungusMessage("Wise02");
			}
			if(WiseFirst) {
				Flowchart.BroadcastFungusMessage("Wise01");
			}
		}
		// Any trigger other than a runway ends automatic running.
		if(other.gameObject.CompareTag("Runway")) {
			run = true;
		}
		else {
			run = false;
		}
		if(other.gameObject.CompareTag("Fell")) {
			transform.position = startpoint;
			float vol = Random.Range(volLowRange, volHighRange);
			me.PlayOneShot(DamageSound, vol);

			if(firstFall) {
				firstFall = false;
				Flowchart.BroadcastFungusMessage ("Fallen");
			}
		}
		if(other.gameObject.CompareTag("Checkpoint"))	{
			if(firstCheckpoint) {
				firstCheckpoint = false;
				startpoint = transform.position;
				LightChange.change = true;
				Flowchart.BroadcastFungusMessage ("ChkPnt");
			}
		}
		if(other.gameObject.CompareTag("Checkpoint2"))	{
			if(firstCheckpoint2) {
				firstCheckpoint2 = false;
				startpoint = transform.position;
				LightChange2.change = true;
				Flowchart.BroadcastFungusMessage ("ChkPntt");
			}
			
		}
		if(other.gameObject.CompareTag("LOCKED")) {
			if(!gotkey) {
				// Sends the player back to where it stood up to a second earlier, the position
				// MovingPoint last stored.
				transform.position = movingpoint;
				key2 = true;
				key1 = realDelay + 350;
				Flowchart.BroadcastFungusMessage("Locked");
							}
			else {
				other.gameObject.SetActive(false);
				// Key watches past and hides itself once the door is open.
				past = true;
			}
		}
		if(other.gameObject.CompareTag("GOLT")) {
			rb.AddRelativeForce(Vector3.up*ppwr);
			float vol = Random.Range(volLowRange, volHighRange);
			me.PlayOneShot(jumpsound, vol);
			// DecidePhase picks one of the four messages and also restarts the Delay countdown.
			DecidePhase();
			if(Phase == 0) {Flowchart.BroadcastFungusMessage ("G1");}
			if(Phase == 1) {Flowchart.BroadcastFungusMessage ("G2");}
			if(Phase == 2) {Flowchart.BroadcastFungusMessage ("G3");}
			if(Phase == 3) {Flowchart.BroadcastFungusMessage ("G4");}
		}
		if(other.gameObject.CompareTag("SSpike")) {
			SpecialCone.Ever = false;
			FireBall();
			Flowchart.BroadcastFungusMessage("Hint");
		}
		if (other.gameObject.CompareTag ("Spike")) {
			Deaths++;
			transform.position = startpoint;
			float vol = Random.Range(volLowRange, volHighRange);
			me.PlayOneShot(DamageSound, vol);

			if(firstspike) {
				Flowchart.BroadcastFungusMessage ("Crystal");
				firstspike = false;
			}
			transform.position = startpoint;
		}
		if(other.gameObject.CompareTag ("cake")) {
			if(!caked) {
				float vol = Random.Range(volLowRange, volHighRange);
				me.PlayOneShot(pickup, vol);
				other.gameObject.SetActive (false);
				// The caked guard blocks a second cake while the first one's message is still
				// counting down.
				score= score + 150;
				caked = true;
				cake = realDelay;
				
				// Called at once so the message appears this frame; Update keeps calling it until
				// cake reaches zero.
				bake ();
			}
		}
		
	}

	/// <summary>
	/// This timer and the ones after it show their message while the counter is above zero, take
	/// off one per frame, and clear otherText at zero.
	/// </summary>
	void running() {
		if (platform_delay != 0) {
			platform_delay--;
			otherText.text="DOLT enjoyed the runways";
		}
		else {
			otherText.text="";		}
	}

	void badgolt() {
		if (goltdelay != 0) {
			goltdelay--;
			if(goltDeaths>3) {
				otherText.text="DOLT was very bad at avoiding harmful things";
			}
			else {
				otherText.text="DOLT FOUND GOLTS TO BE HARMFUL";
			}
		}
		else {
			otherText.text="";
			golts = false;
		}
	}

	void dead() {
		if (fall != 0) {
			fall--;
			otherText.text="DOLT fell to his inevitable demise";
		}
		else {
			fell = false;
			otherText.text="";
		}
	}
	
	void ouch() {
		if (spikedelay != 0) {
			spikedelay--;
			spikes = true;
		}
		else {
			otherText.text="";
			spikes = false;
		}
	}
	
	void bake() {
		if (cake != 0) {
			otherText.text="DOLT FOUND CAKE TO BE TASTY, + 150 score!";
			cake--;
			caked = true;
		}
		else {
			otherText.text="";
			caked = false;
		}
	}
	
	void ScoreUpdate() {
		score -= 1;
		scoreText.text = score + "";
	}
	
	void MovingPoint () {
		movingpoint = transform.position;
	}
	void DecidePhase() {
		// Random.value lies in [0,1], so this gives 0 to 3, or 4 when the value is exactly 1,
		// which none of the GOLT branches match.
		Phase = Mathf.Floor((Random.value) * 4f);
		Delay=realDelay;
	}
}
