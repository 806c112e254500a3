/*
 * Starts on M1; the Sick and Change messages switch to M3 and M2.
 */
using UnityEngine;

public class MOLTCHANGE : MonoBehaviour {

	public Renderer rend;

	public Material M1;
	public Material M2;
	public Material M3;

	void Start () {
		rend = GetComponent<Renderer>();
		rend.enabled = true;
		rend.sharedMaterial = M1;
	}


	void Sick() {
		rend.sharedMaterial = M3;
	}

	void Change () {
		rend.sharedMaterial = M2;
	}
}
