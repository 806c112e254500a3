/*
 * Shows the stored High_Score preference, or 0 if unset, refreshed every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class HighScoreDisplay : MonoBehaviour {


	
	public Text ScoreText;
	
	
	void Update () {
		int HighScore = PlayerPrefs.GetInt("High_Score", 0);
		ScoreText.text = "HighScore: " + HighScore;
		
	}
	
}
