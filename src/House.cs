/*
 * Runs the boss house as a small state machine driven by the static flags awaken (set by DoltMove)
 * and Defeated. Once awake it plays its attack animation and, ten seconds later, Create sets
 * FireBall.born. Once defeated it hides f1 to f4, and after four seconds Finale saves the score
 * and the high score to PlayerPrefs and then loads EndGame five seconds later.
 */
using UnityEngine;
using Fungus;
using UnityEngine.SceneManagement;

public class House : MonoBehaviour {

	private Animation anim;

	public static bool AnimatedSecond;

	public static bool awaken;

	private Vector3 starter;
	
	public Transform prefab;

	public static bool Defeated;

	private bool flow = true;
	private bool flow2 = true;
	private bool flow3 = true;

	public GameObject f1;
	public GameObject f2;
	public GameObject f3;
	public GameObject f4;
	
	void reset () {
		awaken = false;
		AnimatedSecond = false;
		flow = true;
		flow2 = true;
		f1.SendMessage("reset");
		f2.SendMessage("reset");
		f3.SendMessage("reset");
		f4.SendMessage("reset");
	}
	void Start () {
		starter = new Vector3 (-23.1f, 73.35f, 1529f);
		transform.position = starter;
		anim = GetComponent<Animation> ();
	}
	
	
	void FixedUpdate () {
		if(Defeated == false) {
			if (awaken == true) {
				// The flow flags make each animation start only once; reset restores flow and
				// flow2 but leaves flow3 unchanged.
				if(flow == true) {
					anim.Play ("House");
					flow = false;
					Invoke ("Create", 10f);
				}
			}
			else if (flow2 == true) {
				anim.Play ("House01");
				flow2 = false;
			}
		}
		else if (flow3) {
			f1.SetActive(false);
			f2.SetActive(false);
			f3.SetActive(false);
			f4.SetActive(false);
			anim.Play ("House03");
			Flowchart.BroadcastFungusMessage("HD");
			flow3 = false;
			Invoke ("Finale", 4f);
		}
	}

	void Finale() {
		anim.Play ("HouseDead");
		SpecialCone.Ever = false;
		int PlayerScore = DoltMove.score;

		PlayerPrefs.SetInt("Players_Score", DoltMove.score);
		PlayerPrefs.Save();

		int HighScore = PlayerPrefs.GetInt("High_Score", 0);
		print ("High Score is "+HighScore);

		// Only a strictly higher score replaces the stored best, e.g. 9800 replaces 9500.
		if (PlayerScore > HighScore) {
			
			PlayerPrefs.SetInt("High_Score", PlayerScore);
			PlayerPrefs.Save();
		}
		Invoke ("Next", 5f);
		print ("The player scored " + PlayerScore);
		print ("The current highscore is " + HighScore);


	}

	void Create () {
		anim.Play ("House02");
		Flowchart.BroadcastFungusMessage("Ha");
		FireBall.born = true;
	}

	void Next() {
		SceneManager.LoadSceneAsync ("EndGame", LoadSceneMode.Single);
	}


}
