using UnityEngine;

public class DeathSpike : MonoBehaviour 
{

	// Use this for initialization
	void Start () {
	
	}

	void FixedUpdate () {
		transform.Rotate (new Vector3 (0,0,45) * Time.deltaTime);
	}

}
