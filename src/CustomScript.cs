/*
 * MyFunction logs once; MyCoroutine logs, waits timeToWait seconds, then logs again, once it is
 * started with StartCoroutine.
 */
using System.Collections;
using UnityEngine;

public class CustomScript : MonoBehaviour {

	public string myString = string.Empty;

	public float timeToWait = 5f;

	public void MyFunction() {

		Debug.Log("Called my function");
	}

	public IEnumerator MyCoroutine() {

		Debug.Log("Called my coroutine");
		yield return new WaitForSeconds(timeToWait);
		Debug.Log("Coroutine finished");
	}
}
