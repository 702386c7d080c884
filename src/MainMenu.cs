/*
 * Plays the menu intro by sliding in the title and two buttons with their sounds, then enables the
 * buttons. Start resets the GameManager counters so each run starts from zero.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameManager.Instance.adCount = 0;
		GameManager.Instance.count = 0;
		// Zeroing this makes the next LogCutting load see 1 and run its first pass.
		GameManager.Instance.countLogCutting = 0;

		// Both buttons stay disabled until mainMenu finishes, about 3.6 s (1.5 + 1.3 + 0.8).
		GameObject.Find ("btnStart").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("btnLikeus").GetComponent<tk2dButton> ().enabled = false;

		StartCoroutine ("mainMenu");
	}

	IEnumerator mainMenu()
	{
		iTween.MoveTo (GameObject.Find ("title"), iTween.Hash ("y",0.17f, "time",1.5f, "easetype",iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("titleArrival").GetComponent<AudioSource>().Play ();
		GameObject.Find ("title").AddComponent <LeftArrowEffect>();

		GameObject.Find ("btnArrival").GetComponent<AudioSource>().Play ();
		iTween.MoveTo (GameObject.Find ("btnStart"), iTween.Hash ("x",-0.1095776f, "time",1.5f, "easetype",iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds (1.3f);
		GameObject.Find ("btnStart").AddComponent <PlayButtonTween>();

		GameObject.Find ("btnArrival").GetComponent<AudioSource>().Play ();
		iTween.MoveTo (GameObject.Find ("btnLikeus"), iTween.Hash ("x",-3.99f, "time",1f, "easetype",iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds (0.8f);
		GameObject.Find ("btnLikeus").AddComponent <ScaleBtnEffect>();

		GameObject.Find ("btnStart").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("btnLikeus").GetComponent<tk2dButton> ().enabled = true;
	}

	void btnStart()
	{
		// Build index 2 is the same scene that LogCutting.reloadLevel loads.
		Application.LoadLevel (2);
	}

	void btnRateus()
	{
		// Opens a fixed address with Application.OpenURL and leaves this scene running.
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.daltalix.snooker.factory.billiard.ball.making");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
