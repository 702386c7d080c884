/*
 * Runs a four-round scene in which the player presses a machine button and then a spray gun to
 * make and paint four chips one at a time, then reveals a next button that loads another scene.
 * The field count records how many machine presses have happened, and both btnMachine and
 * paintMachine branch on it to pick the matching numbered coroutine. The two handlers must
 * therefore alternate: each makeBase coroutine ends by enabling the spray gun, and each paintBase
 * coroutine except the fourth ends by re-enabling the machine button. Every scene object is looked
 * up by name with GameObject.Find on each use, and the wheel spins under a looping iTween rotation
 * that is paused and resumed between rounds.
 */
using UnityEngine;
using System.Collections;

public class LegsBase : MonoBehaviour {

	/// <summary>
	/// Number of machine presses so far: 0 before the first press, then 1 to 4 while the rounds
	/// run. paintMachine reads it without changing it, so each paint step matches the chip made by
	/// the press before it.
	/// </summary>
	int count;

	// Use this for initialization
	void Start () {
		// Both buttons and both indicators start disabled or hidden, so nothing can be pressed
		// until showMsg finishes its intro. The indicators are hidden by setting alpha to 0 rather
		// than by deactivating them, so later steps can show them again just by setting the color.
		count = 0;
		GameObject.Find ("nextButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("nextButton").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		
		GameObject.Find ("ind1").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		GameObject.Find ("ind2").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);

		GameObject.Find ("btnMachine").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("sprayGun").GetComponent<tk2dButton> ().enabled = false;

		// The coroutine is started by name, so the string must match the method name exactly.
		StartCoroutine ("showMsg");
	}

	/// <summary>
	/// Slides the message in with an elastic ease and waits out the 1.5 s tween before playing its
	/// sound. It then holds the message for 2 s and slides it out over 1 s. Only after that does it
	/// show the first indicator and enable the machine button, so the first press is possible about
	/// 4.5 s after Start.
	/// </summary>
	IEnumerator showMsg()
	{
		iTween.MoveTo (GameObject.Find ("msg"), iTween.Hash ("y",0.95f, "time",1.5f, "easetype",iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("msgSound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (GameObject.Find ("msg"), iTween.Hash ("x",9.19f, "time",1f, "easetype",iTween.EaseType.easeInElastic));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("ind1").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,1f);
		GameObject.Find ("btnMachine").GetComponent<tk2dButton> ().enabled = true;
	}

	/// <summary>
	/// Runs one production round. It increments count first, so the first press sees 1, and it
	/// disables its own button at once so extra taps cannot advance count while a round is running.
	/// For example, on the third press count becomes 3 and makeBase3 starts.
	/// </summary>
	void btnMachine()
	{
		count++;
		GameObject.Find ("ind1").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		GameObject.Find ("btnMachine").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("btnMachine"), iTween.Hash ("x",-1.64f, "time",1.5f, "easetype",iTween.EaseType.linear));

		// rotateWheel starts a looping z rotation on the wheel. The resumeWheel call in each
		// branch below then resumes whatever pauseWheel paused at the end of the previous round.
		// On the first press nothing has been paused yet.
		rotateWheel ();
		GameObject.Find ("machineSound").GetComponent<AudioSource> ().Play ();

		// Only counts 1 to 4 start a chip coroutine. Any other value leaves just the wheel spin,
		// the machine sound and the button slide.
		if (count == 1) {
			resumeWheel ();
			StartCoroutine ("makeBase1");
		}
		if (count == 2) {
			resumeWheel ();
			StartCoroutine ("makeBase2");
		}
		if (count == 3) {
			resumeWheel ();
			StartCoroutine ("makeBase3");
		}
		if (count == 4) {
			resumeWheel ();
			StartCoroutine ("makeBase4");
		}

	}

	/// <summary>
	/// Waits 4 s while the machine runs, then pops chip1 to full size in 0.1 s and sends it along
	/// the iTweenPath named path1 over 1 s. Next it moves the machine button further left and, in
	/// this first round only, slides paintMachine in to x 2. It then pauses the wheel, stops the
	/// machine sound, and hands control to the spray gun by enabling it and showing the second
	/// indicator, about 6 s after the press.
	/// </summary>
	IEnumerator makeBase1()
	{
		yield return new WaitForSeconds (4f);
		iTween.ScaleTo (GameObject.Find ("chip1"), iTween.Hash ("x",1f,"y",1f, "time",0.1f, "easetype",iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("chip1"), iTween.Hash ("path",iTweenPath.GetPath("path1"), "time",1f, "easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("btnMachine"), iTween.Hash ("x",-2.44f, "time",1f, "easetype",iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("paintMachine"), iTween.Hash ("x",2f, "time",1f, "easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		pauseWheel ();
		GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();

		GameObject.Find ("sprayGun").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("ind2").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,1f);
	
	}

	/// <summary>
	/// Round two repeats makeBase1 with chip2 but leaves paintMachine alone, since round one
	/// already moved it into place. All four chips travel along the same path1.
	/// </summary>
	IEnumerator makeBase2()
	{
		yield return new WaitForSeconds (4f);
		iTween.ScaleTo (GameObject.Find ("chip2"), iTween.Hash ("x",1f,"y",1f, "time",0.1f, "easetype",iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("chip2"), iTween.Hash ("path",iTweenPath.GetPath("path1"), "time",1f, "easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("btnMachine"), iTween.Hash ("x",-2.44f, "time",1f, "easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds (1f);
		pauseWheel ();
		GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();

		GameObject.Find ("sprayGun").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("ind2").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,1f);
	
	}

	/// <summary>
	/// Round three repeats the makeBase2 steps with chip3.
	/// </summary>
	IEnumerator makeBase3()
	{
		yield return new WaitForSeconds (4f);
		iTween.ScaleTo (GameObject.Find ("chip3"), iTween.Hash ("x",1f,"y",1f, "time",0.1f, "easetype",iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("chip3"), iTween.Hash ("path",iTweenPath.GetPath("path1"), "time",1f, "easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("btnMachine"), iTween.Hash ("x",-2.44f, "time",1f, "easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds (1f);
		pauseWheel ();
		GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();

		GameObject.Find ("sprayGun").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("ind2").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,1f);
	
	}

	/// <summary>
	/// Round four repeats the makeBase2 steps with chip4.
	/// </summary>
	IEnumerator makeBase4()
	{
		yield return new WaitForSeconds (4f);
		iTween.ScaleTo (GameObject.Find ("chip4"), iTween.Hash ("x",1f,"y",1f, "time",0.1f, "easetype",iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("chip4"), iTween.Hash ("path",iTweenPath.GetPath("path1"), "time",1f, "easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("btnMachine"), iTween.Hash ("x",-2.44f, "time",1f, "easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds (1f);
		pauseWheel ();
		GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();

		GameObject.Find ("sprayGun").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("ind2").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,1f);
	
	}

	/// <summary>
	/// Handles the spray gun. It disables the gun and hides the second indicator so the gun fires
	/// once per round, starts the paint particles and sound, then runs the paintBase coroutine that
	/// matches count. Because count changes only in btnMachine, the chip painted is always the one
	/// made by the latest press.
	/// </summary>
	void paintMachine()
	{
		GameObject.Find ("sprayGun").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("ind2").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		
		GameObject.Find ("paint").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("paintSound").GetComponent<AudioSource> ().Play ();

		if (count == 1) {
			StartCoroutine ("paintBase1");
		}
		if (count == 2) {
			StartCoroutine ("paintBase2");
		}
		if (count == 3) {
			StartCoroutine ("paintBase3");
		}
		if (count == 4) {
			StartCoroutine ("paintBase4");
		}

	}

	/// <summary>
	/// After 3 s of spraying, swaps chip1's sprite to the one named coloured_chip in its own sprite
	/// collection and stops the paint and its sound. Half a second later it snaps the chip to a
	/// fixed resting local position; each chip has its own position so the finished chips sit
	/// apart. Finally it shows the first indicator and re-enables the machine button for the next
	/// round.
	/// </summary>
	IEnumerator paintBase1()
	{
		yield return new WaitForSeconds (3f);
		GameObject.Find ("chip1").GetComponent<tk2dSprite> ().SetSprite ((GameObject.Find ("chip1").GetComponent<tk2dSprite> ().GetSpriteIdByName("coloured_chip")));
		GameObject.Find ("paint").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("paintSound").GetComponent<AudioSource> ().Stop ();


		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("chip1").transform.localPosition = new Vector2 (-1.35f,-2.5f);
		GameObject.Find ("ind1").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,1f);
		GameObject.Find ("btnMachine").GetComponent<tk2dButton> ().enabled = true;

	}

	/// <summary>
	/// Paints and places chip2 with the same timing as paintBase1, using its own resting position.
	/// </summary>
	IEnumerator paintBase2()
	{
		yield return new WaitForSeconds (3f);
		GameObject.Find ("chip2").GetComponent<tk2dSprite> ().SetSprite ((GameObject.Find ("chip2").GetComponent<tk2dSprite> ().GetSpriteIdByName("coloured_chip")));
		GameObject.Find ("paint").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("paintSound").GetComponent<AudioSource> ().Stop ();

		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("chip2").transform.localPosition = new Vector2 (-1.19f,-2.4f);
		GameObject.Find ("ind1").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,1f);
		GameObject.Find ("btnMachine").GetComponent<tk2dButton> ().enabled = true;

	}

	
	/// <summary>
	/// Paints and places chip3 with the same timing as paintBase1, using its own resting position.
	/// </summary>
	IEnumerator paintBase3()
	{
		yield return new WaitForSeconds (3f);
		GameObject.Find ("chip3").GetComponent<tk2dSprite> ().SetSprite ((GameObject.Find ("chip3").GetComponent<tk2dSprite> ().GetSpriteIdByName("coloured_chip")));
		GameObject.Find ("paint").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("paintSound").GetComponent<AudioSource> ().Stop ();

		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("chip3").transform.localPosition = new Vector2 (-0.36f,-2.93f);
		GameObject.Find ("ind1").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,1f);
		GameObject.Find ("btnMachine").GetComponent<tk2dButton> ().enabled = true;
		
	}
	
	/// <summary>
	/// The last round paints and places chip4 but does not re-enable the machine button, so count
	/// stops at 4. Instead it calls finalCelebrations2.
	/// </summary>
	IEnumerator paintBase4()
	{
		yield return new WaitForSeconds (3f);
		GameObject.Find ("chip4").GetComponent<tk2dSprite> ().SetSprite ((GameObject.Find ("chip4").GetComponent<tk2dSprite> ().GetSpriteIdByName("coloured_chip")));
		GameObject.Find ("paint").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("paintSound").GetComponent<AudioSource> ().Stop ();
		
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("chip4").transform.localPosition = new Vector2 (-0.2f,-2.82f);

		finalCelebrations2 ();

	}

	void rotateWheel()
	{
		// Turns the wheel toward a z of -1500 degrees at speed 100 with a loop loop type, so it
		// keeps spinning until pauseWheel is called.
		iTween.RotateTo (GameObject.Find ("wheel"), iTween.Hash ("z",-1500f, "speed",100f, "easetype",iTween.EaseType.linear, "looptype",iTween.LoopType.loop));

	}
	
	void pauseWheel()
	{
		// Freezes the wheel's tweens between rounds; resumeWheel continues them.
		iTween.Pause (GameObject.Find ("wheel"));
	}

	void resumeWheel()
	{
		iTween.Resume (GameObject.Find ("wheel"));
	}

	/// <summary>
	/// Plays the four star particle systems and the final sound but does not schedule the next
	/// button.
	/// </summary>
	void finalCelebrations()
	{

		GameObject.Find ("stars1").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("stars2").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("stars3").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("stars4").GetComponent<ParticleSystem>().Play ();

		GameObject.Find ("finalSound").GetComponent<AudioSource>().Play ();
	}
	/// <summary>
	/// Plays the same effects as finalCelebrations, then calls shownextButton after 2 s, so the
	/// player cannot leave before the celebration has begun.
	/// </summary>
	void finalCelebrations2()
	{
		
		GameObject.Find ("stars1").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("stars2").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("stars3").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("stars4").GetComponent<ParticleSystem>().Play ();
		
		GameObject.Find ("finalSound").GetComponent<AudioSource>().Play ();
		Invoke ("shownextButton", 2f);
	}

	/// <summary>
	/// Restores full alpha and enables the next button that Start hid and disabled.
	/// </summary>
	void shownextButton()
	{
		GameObject.Find ("nextButton").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("nextButton").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,1f);
	}

	void nextButton()
	{
		next ();
	}

	/// <summary>
	/// Loads the scene at build index 8, which replaces this scene and ends its coroutines.
	/// </summary>
	void next()
	{
		Application.LoadLevel (8);
	}



	// Update is called once per frame
	void Update () {
	
	}
}
