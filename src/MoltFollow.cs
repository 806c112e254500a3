/*
 * Reacts once, on the first Player collision, according to the shared DoltMove.MOLT counter: it
 * either starts dying or starts following. FixedUpdate drives both sequences, and place is sent
 * Sick or Change.
 */
using UnityEngine;
using Fungus;

public class MoltFollow : MonoBehaviour {

	public Transform player;

	public int speed;

	private bool follow;

	public GameObject place;

	public Transform target;

	private Transform myMovement;

	private int rotspeed = 3;
	private int waiter = 50;
	private int waiter1 = 350;
	private int timer = 600;
	private bool dying;
	private bool contacted;
	private int death = 400;
	private int phase1=140;
	private int phase2=120;

	public BoxCollider bx;


	// Use this for initialization
	void Start () {
		myMovement = transform;
	
	}

	void OnCollisionEnter(Collision other) {
		if (other.gameObject.CompareTag("Player") && contacted == false) {
			contacted = true;
			// For example, MOLT 0 broadcasts MOLT1, starts dying and becomes 2. MOLT 1 only
			// becomes 3. MOLT 2 or more broadcasts MOLT2, sends Change, adds 1 and follows.
			if(DoltMove.MOLT > 1) {
				Flowchart.BroadcastFungusMessage("MOLT2");
				if(follow==false) {
					place.SendMessage("Change");
					DoltMove.MOLT++;
				}

				follow = true;

			}
			else {
				if(DoltMove.MOLT==0) {
					Flowchart.BroadcastFungusMessage("MOLT1");
					place.SendMessage("Sick");
					Die();
				}
				DoltMove.MOLT =(DoltMove.MOLT)+2;

			}
		}
	}


	/// <summary>
	/// The first call makes the collider a trigger and sends Sick. Later calls count death down
	/// from 400 while tilting the object, then deactivate it.
	/// </summary>
	void Die() {
		if(dying == false) {
			bx.isTrigger=true;
			place.SendMessage("Sick");
		}
		dying = true;
		if(death!=0) {
			death--;
			transform.Rotate(Vector3.right * Time.deltaTime*10 , Space.World);
		}
		else {
			gameObject.SetActive(false);
		}
	}

	void FixedUpdate () {
		if (dying == true) {
			Die();
		}
		if (follow == true) {
			// After 50 idle steps the object turns toward target for 140 steps, then moves forward
			// for 120. After 350 more steps a 600-step timer begins, and Die runs when it ends.
			if(waiter==0) {
				bx.isTrigger = true;
				if(phase1 != 0) {
					phase1--;
					myMovement.rotation = Quaternion.Slerp(myMovement.rotation, Quaternion.LookRotation(target.position - myMovement.position), rotspeed * Time.deltaTime);
				}
				else if (phase2 !=0) {
					phase2--;
					myMovement.position += myMovement.forward * speed * Time.deltaTime;
				}

				transform.gameObject.tag = "Boost";
				if(waiter1==0) {
					if(timer!=0) {
						timer --;
					}
					else {
						Die();
					}
				}
				else {
					waiter1--;
				}
			}
			else {
				waiter--;
			}
		}
	}
}
