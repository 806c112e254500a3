using UnityEngine;
using UnityEngine.UI;

public class NOTGUI : MonoBehaviour {


	
	public Text kay;

	
	
	// Use this for initialization
	void Start () {
		

		
		
	}
	
	// Update is called once per frame
	void Update () {
		kay.text = "For playing! \nYou scored " + PlayerPrefs.GetInt("Players_Score", 0);
	}
}
