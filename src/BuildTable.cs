/*
 * Runs a fixed, step-by-step table assembly sequence. First a message drops in, plays a sound and
 * slides away. Then one part at a time slides onto the screen and gets Drag and ScaleBtnEffect
 * components. Each public method named after a part tweens that part to its final spot and brings
 * in the next one, so the calls are only meaningful in that chain's order. The five leg base
 * pieces share a single entry point that uses the count field to pick which piece to place. After
 * the balls land, particles and a sound play, and two seconds later a hidden next button appears
 * that loads scene 11.
 */
using UnityEngine;
using System.Collections;

public class BuildTable : MonoBehaviour {
	 
	/// <summary>
	/// Number of legsBase calls so far. Start resets it to zero, and each call picks one piece: the
	/// third call, for example, makes it 3 and runs placeLegBase3.
	/// </summary>
	int count;

	// Use this for initialization
	void Start () {

		count = 0;

		// Hides the next button in two ways, by disabling its tk2dButton so it ignores input and
		// by setting its sprite alpha to zero. shownextButton undoes both.
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

		// Alpha zero makes the nine ind sprites invisible while their objects stay active.
		GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("ind5").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("ind6").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("ind7").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("ind8").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("ind9").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

		// Starts the intro, which ends by making leg1 the first draggable part.
		StartCoroutine("showMsg");
		
	}

	/// <summary>
	/// Timing trace: the message drops to y 1.13 over 1.5 s, and the sound plays once it lands. It
	/// stays for 2 s, then leaves along x over 1 s. Then leg1 slides in over 1 s, so leg1 becomes
	/// draggable 5.5 s after Start.
	/// </summary>
	IEnumerator showMsg () {

		iTween.MoveTo(GameObject.Find("msg"), iTween.Hash("y", 1.13f,  "time", 1.5f, "easetype", iTween.EaseType.easeOutElastic));

		yield return new WaitForSeconds(1.5f);

		GameObject.Find("msgSound").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds(2f);

		iTween.MoveTo(GameObject.Find("msg"), iTween.Hash("x", 9.19f,  "time", 1f, "easetype", iTween.EaseType.easeInElastic));

		yield return new WaitForSeconds(1f);

		iTween.MoveTo(GameObject.Find("leg1"), iTween.Hash("x", -3.69f,  "time", 1f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(1f);

		// Components are added only after the wait that matches the slide-in time, so the part
		// cannot be grabbed while its entry tween is still running.
		GameObject.Find("leg1").AddComponent<Drag>();
		GameObject.Find("leg1").AddComponent<ScaleBtnEffect>();

	}

	/// <summary>
	/// Each public part method only starts its coroutine. That coroutine places the named part and
	/// then introduces the next one.
	/// </summary>
	public void leg1() {

		StartCoroutine("placeLeg1");

	}

	IEnumerator placeLeg1 () {

		// Yielding a zero-second wait still suspends the coroutine, so the move starts when it
		// resumes on a later frame rather than inside this call.
		yield return new WaitForSeconds(0);

		// The 0.5 s move is followed by a 0.5 s wait, so leg2 only starts entering once leg1 has
		// reached its final position.
		iTween.MoveTo(GameObject.Find("leg1"), iTween.Hash("x", -3.479f, "y", -1.78f, "time", 0.5f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.5f);

		// leg2 enters to the same x, -3.69, where leg1 waited.
		iTween.MoveTo(GameObject.Find("leg2"), iTween.Hash("x", -3.69f,  "time", 1f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(1f);

		GameObject.Find("leg2").AddComponent<Drag>();
		GameObject.Find("leg2").AddComponent<ScaleBtnEffect>();

	}

	public void leg2() {

		StartCoroutine("placeLeg2");

	}

	IEnumerator placeLeg2 () {

		yield return new WaitForSeconds(0);

		// leg2 ends at x 3.49, at the same y, -1.78, that leg1 was given.
		iTween.MoveTo(GameObject.Find("leg2"), iTween.Hash("x", 3.49f, "y", -1.78f, "time", 0.5f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.5f);

		iTween.MoveTo(GameObject.Find("tableSide"), iTween.Hash("x", 0.12f,  "time", 1f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(1f);

		GameObject.Find("tableSide").AddComponent<Drag>();
		GameObject.Find("tableSide").AddComponent<ScaleBtnEffect>();

	}

	public void tableSide() {

		StartCoroutine("placeTableSide");

	}
	
	IEnumerator placeTableSide () {

		yield return new WaitForSeconds(0);

		// The table side snaps to x 0, y -0.25 and is then followed by the design piece.
		iTween.MoveTo(GameObject.Find("tableSide"), iTween.Hash("x", 0f, "y", -0.25f, "time", 0.5f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.5f);

		iTween.MoveTo(GameObject.Find("design"), iTween.Hash("x", 0.12f,  "time", 1f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(1f);

		GameObject.Find("design").AddComponent<Drag>();
		GameObject.Find("design").AddComponent<ScaleBtnEffect>();

	}

	public void design() {

		StartCoroutine("placeDesign");

	}

	IEnumerator placeDesign () {

		yield return new WaitForSeconds(0);

		iTween.MoveTo(GameObject.Find("design"), iTween.Hash("x", 0f, "y", -1.15f, "time", 0.5f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.5f);

		iTween.MoveTo(GameObject.Find("legBase1"), iTween.Hash("x", -3.21f,  "time", 0.5f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.5f);

		GameObject.Find("legBase1").AddComponent<Drag>();
		GameObject.Find("legBase1").AddComponent<ScaleBtnEffect>();

	}

	/// <summary>
	/// Each call advances count and then runs at most one of the five placement coroutines. Once
	/// count exceeds 5, none of the branches match.
	/// </summary>
	public void legsBase() {

		// Incrementing before the checks makes the first call produce 1, which matches
		// placeLegBase1.
		count++;

		StartCoroutine("placeLegsBase");

		// Branch n places leg base n and brings in piece n+1. The fifth branch brings in
		// coverRight instead.
		if (count == 1) {
			StartCoroutine("placeLegBase1");
		}

		if (count == 2) {
			StartCoroutine("placeLegBase2");
		}

		if (count == 3) {
			StartCoroutine("placeLegBase3");
		}

		if (count == 4) {
			StartCoroutine("placeLegBase4");
		}

		if (count == 5) {
			StartCoroutine("placeLegBase5");
		}
	}

	IEnumerator placeLegBase1 () {
		
		yield return new WaitForSeconds(0f);
		
		// Leg base moves take 0.2 s but the wait is 0.3 s, leaving a 0.1 s gap before the next
		// piece starts sliding.
		iTween.MoveTo(GameObject.Find("legBase1"), iTween.Hash("x", -3.21f, "y", -1.87f, "time", 0.2f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.3f);
		
		// Every leg base piece enters to x -3.72 before it is made draggable.
		iTween.MoveTo(GameObject.Find("legBase2"), iTween.Hash("x", -3.72f,  "time", 1f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("legBase2").AddComponent<Drag>();
		GameObject.Find("legBase2").AddComponent<ScaleBtnEffect>();
		
	}

	IEnumerator placeLegBase2 () {
		
		yield return new WaitForSeconds(0f);
		
		iTween.MoveTo(GameObject.Find("legBase2"), iTween.Hash("x", -3.46f, "y", -2.3f, "time", 0.2f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.3f);
		
		iTween.MoveTo(GameObject.Find("legBase3"), iTween.Hash("x", -3.72f,  "time", 1f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("legBase3").AddComponent<Drag>();
		GameObject.Find("legBase3").AddComponent<ScaleBtnEffect>();
		
	}

	IEnumerator placeLegBase3 () {
		
		yield return new WaitForSeconds(0f);
		
		iTween.MoveTo(GameObject.Find("legBase3"), iTween.Hash("x", -0.01f, "y", -2.53f, "time", 0.2f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.3f);
		
		iTween.MoveTo(GameObject.Find("legBase4"), iTween.Hash("x", -3.72f,  "time", 1f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("legBase4").AddComponent<Drag>();
		GameObject.Find("legBase4").AddComponent<ScaleBtnEffect>();
		
	}

	IEnumerator placeLegBase4 () {
		
		yield return new WaitForSeconds(0f);
		
		iTween.MoveTo(GameObject.Find("legBase4"), iTween.Hash("x", 3.17f, "y", -1.85f, "time", 0.2f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.3f);
		
		iTween.MoveTo(GameObject.Find("legBase5"), iTween.Hash("x", -3.72f,  "time", 1f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("legBase5").AddComponent<Drag>();
		GameObject.Find("legBase5").AddComponent<ScaleBtnEffect>();
		
	}

	IEnumerator placeLegBase5 () {
		
		yield return new WaitForSeconds(0f);
		
		iTween.MoveTo(GameObject.Find("legBase5"), iTween.Hash("x", 3.46f, "y", -2.3f, "time", 0.2f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.3f);
		
		// The last leg base hands off to coverRight. From here on, placement goes through the
		// coverRight method instead of legsBase.
		iTween.MoveTo(GameObject.Find("coverRight"), iTween.Hash("x", -3.72f,  "time", 1f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("coverRight").AddComponent<Drag>();
		GameObject.Find("coverRight").AddComponent<ScaleBtnEffect>();
		
	}

	public void coverRight() {
		
		StartCoroutine("placeCoverRight");
		
	}
	
	IEnumerator placeCoverRight () {
		
		yield return new WaitForSeconds(0);
		
		// The right cover lands at y -0.185, the same height later used for the left cover.
		iTween.MoveTo(GameObject.Find("coverRight"), iTween.Hash("x", 4.28f, "y", -0.185f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.5f);
		
		iTween.MoveTo(GameObject.Find("coverLeft"), iTween.Hash("x", -3.72f,  "time", 1f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("coverLeft").AddComponent<Drag>();
		GameObject.Find("coverLeft").AddComponent<ScaleBtnEffect>();
		
	}

	public void coverLeft() {
		
		StartCoroutine("placeCoverLeft");
		
	}
	
	IEnumerator placeCoverLeft () {
		
		yield return new WaitForSeconds(0);
		
		iTween.MoveTo(GameObject.Find("coverLeft"), iTween.Hash("x", -4.27f, "y", -0.185f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.5f);
		
		iTween.MoveTo(GameObject.Find("coverFront"), iTween.Hash("x", -3.72f,  "time", 1f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("coverFront").AddComponent<Drag>();
		GameObject.Find("coverFront").AddComponent<ScaleBtnEffect>();
		
	}

	public void coverFront() {
		
		StartCoroutine("placeCoverFront");
		
	}
	
	IEnumerator placeCoverFront () {
		
		yield return new WaitForSeconds(0);
		
		iTween.MoveTo(GameObject.Find("coverFront"), iTween.Hash("x", 0.01f, "y", -0.22f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.5f);
		
		// ballPocket enters to x -2.68 instead of the -3.72 used by the earlier parts.
		iTween.MoveTo(GameObject.Find("ballPocket"), iTween.Hash("x", -2.68f,  "time", 1f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("ballPocket").AddComponent<Drag>();
		GameObject.Find("ballPocket").AddComponent<ScaleBtnEffect>();
		
	}

	public void ballPocket() {
		
		StartCoroutine("placeBallPocket");
		
	}
	
	IEnumerator placeBallPocket () {
		
		yield return new WaitForSeconds(0);
		
		iTween.MoveTo(GameObject.Find("ballPocket"), iTween.Hash("x", 0.03f, "y", -0.814f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.5f);
		
		iTween.MoveTo(GameObject.Find("balls"), iTween.Hash("x", -2.68f,  "time", 1f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("balls").AddComponent<Drag>();
		GameObject.Find("balls").AddComponent<ScaleBtnEffect>();
		
	}

	public void balls() {
		
		StartCoroutine("placeBalls");
		
	}
	
	/// <summary>
	/// Balls are the final part. No further piece gets Drag here, so this coroutine ends the chain
	/// by starting the celebration.
	/// </summary>
	IEnumerator placeBalls () {
		
		yield return new WaitForSeconds(0);
		
		iTween.MoveTo(GameObject.Find("balls"), iTween.Hash("x", -0.42f, "y", -0.817f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.5f);

		finalCelebrations2();

	}

	/// <summary>
	/// Plays the same four star particle systems and the same sound as finalCelebrations2, but does
	/// not schedule the next button.
	/// </summary>
	void finalCelebrations () {

		GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars4").GetComponent<ParticleSystem>().Play();

		GameObject.Find("finalSound").GetComponent<AudioSource>().Play();

	}
	
	void finalCelebrations2 () {

		GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars4").GetComponent<ParticleSystem>().Play();

		GameObject.Find("finalSound").GetComponent<AudioSource>().Play();

		// Invoke looks up shownextButton by name on this component and runs it after 2 seconds, so
		// the button appears only once the celebration has started.
		Invoke("shownextButton", 2);
		
	}

	/// <summary>
	/// Reverses what Start did to the button: alpha back to 1 and the tk2dButton enabled again.
	/// </summary>
	void shownextButton () {
		
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		
	}

	void nextButton () {
		
		next();
		
	}

	void next () {
		
		// Loads the scene at build index 11, replacing the current scene and this component with
		// it.
		Application.LoadLevel(11);
		
	}

	// Update is called once per frame
	void Update () {
		
	}
}
