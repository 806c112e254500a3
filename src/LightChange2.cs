/*
 * Checkpoint light: it starts with Mat1 and its Halo off, then switches to Mat2 with the Halo on
 * once the static change flag is set by DoltMove.
 */
using UnityEngine;

public class LightChange2 : MonoBehaviour {

	public Renderer rend;
	public Material Mat1;
	public Material Mat2;
	
	public static bool change;
	private Component halo;
	// Use this for initialization
	void Start () {
		halo = GetComponent("Halo");
		// Halo is fetched by name, so its enabled property is set through reflection.
		halo.GetType().GetProperty("enabled").SetValue(halo, false, null);
		rend=GetComponent<Renderer>();
		rend.enabled = true;
		rend.sharedMaterial = Mat1;
		
	}
	
	// Update is called once per frame
	void Update () {
		if(change) {
			rend.sharedMaterial = Mat2;
			halo.GetType().GetProperty("enabled").SetValue(halo, true, null);
		}
	}
}
