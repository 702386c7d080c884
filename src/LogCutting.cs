/*
 * Runs a log-cutting scene that is played twice in a row. The player drags a log onto a cutter,
 * presses a UI button, presses a saw to cut the log, then drags two pieces onto a stack.
 * GameManager.Instance.countLogCutting decides which pass this is. Pass 1 shows an intro message
 * and hides logPiece3 and logPiece4, and after stacking it reloads build index 2 through
 * reloadLevel. Pass 2 skips the intro, shows those two pieces, and after stacking reveals the next
 * button. Each step unlocks the next one by adding Drag and ScaleBtnEffect components or by
 * enabling a button, so the steps can only happen in this fixed order.
 */
using UnityEngine;
using System.Collections;

public class LogCutting : MonoBehaviour {

	/// <summary>
	/// Kept inactive from Start until placeLog finishes bringing in the cutter.
	/// </summary>
	public GameObject btn;
	/// <summary>
	/// Disabled in removeCutter, which hides the whole canvas once the cutter leaves.
	/// </summary>
	public Canvas canvas;

	/// <summary>
	/// Number of pieces placed so far; logPiece uses it to choose placeLogPiece1 or placeLogPiece2.
	/// </summary>
	int count;

	// Use this for initialization
	void Start () {
		GameManager.Instance.adCount = 0;
		GameObject.Find ("nextButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("nextButton").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);

		count = 0;
		// Incremented on every load, so the first run sees 1 and the reload from reloadLevel sees
		// 2. A new round (MainMenu.Start, BuildTableTop.btnReload) sets it back to 0.
		GameManager.Instance.countLogCutting ++;
		// Hidden objects are scaled to zero rather than deactivated, because GameObject.Find only
		// returns active objects and later steps look them up by name.
		btn.SetActive (false);

		GameObject.Find ("ind1").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		GameObject.Find ("ind2").transform.localScale = new Vector2 (0f, 0f);
		GameObject.Find ("ind3").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);

		GameObject.Find ("saw").GetComponent<tk2dButton> ().enabled = false;

		GameObject.Find ("cutLog").transform.localScale = new Vector2 (0f, 0f);

		GameObject.Find ("logPiece1").transform.localScale = new Vector2 (0f, 0f);
		GameObject.Find ("logPiece2").transform.localScale = new Vector2 (0f, 0f);

		StartCoroutine ("showMsg");
	}

	/// <summary>
	/// On either pass the log gets Drag only after it has slid to x 2.02, so it cannot be dragged
	/// mid-move. If countLogCutting is neither 1 nor 2, neither branch runs and the log never
	/// becomes draggable.
	/// </summary>
	IEnumerator showMsg()
	{
		if(GameManager.Instance.countLogCutting == 1)
		{
			GameObject.Find ("logPiece3").transform.localScale = new Vector2 (0f, 0f);
			GameObject.Find ("logPiece4").transform.localScale = new Vector2 (0f, 0f);
			
			iTween.MoveTo (GameObject.Find ("msg1"), iTween.Hash ("x",0f, "time",1.5f, "easetype",iTween.EaseType.easeOutElastic));
			yield return new WaitForSeconds (1.5f);
			GameObject.Find ("msgSound1").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (2f);
			iTween.MoveTo (GameObject.Find ("msg1"), iTween.Hash ("x",9.19f, "time",1f, "easetype", iTween.EaseType.easeInElastic));
			
			yield return new WaitForSeconds (1f);
			iTween.MoveTo (GameObject.Find ("log"), iTween.Hash ("x",2.02f, "time",1f, "easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);

			GameObject.Find ("log").AddComponent <Drag>();
			GameObject.Find ("log").AddComponent <ScaleBtnEffect>();
		}

		if(GameManager.Instance.countLogCutting == 2)
		{
			GameObject.Find ("logPiece3").transform.localScale = new Vector2 (1f,1f);
			GameObject.Find ("logPiece4").transform.localScale = new Vector2 (1f,1f);

			iTween.MoveTo (GameObject.Find ("log"), iTween.Hash ("x",2.02f, "time",1f, "easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			
			GameObject.Find ("log").AddComponent <Drag>();
			GameObject.Find ("log").AddComponent <ScaleBtnEffect>();
		}
	}

	public void log()
	{

		StartCoroutine ("placeLog");
	}

	/// <summary>
	/// Snaps the log onto the cutter in 0.5 s, brings the cutter in, shows msg2 with its sound, and
	/// slides it away. About 4.5 s later btn appears with ind2 pointing at it.
	/// </summary>
	IEnumerator placeLog()
	{
		iTween.MoveTo (GameObject.Find ("log"), iTween.Hash ("x",-0.45f,"y",-1.71f, "time",0.5f, "easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("cutter"), iTween.Hash ("x",-4.61f, "time",1f, "easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("msg2"), iTween.Hash ("y",0.55f, "time",1f, "easetype",iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("msgSound2").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("msg2"), iTween.Hash ("x",7.3f, "time",1f, "easetype", iTween.EaseType.easeInElastic));
		yield return new WaitForSeconds (1f);
		btn.SetActive (true);
		GameObject.Find ("ind2").transform.localScale = new Vector2 (1f, 1f);
	}

	/// <summary>
	/// Hides the canvas and ind2 and clears isKinematic on the log's Rigidbody2D so physics moves
	/// it. It shows cutLog and logPiece2 at full scale, then sends the cutter off to x 9 over 2 s.
	/// showSaw waits those same 2 s before bringing in the saw.
	/// </summary>
	public void removeCutter()
	{
		canvas.enabled = false;

		GameObject.Find ("ind2").transform.localScale = new Vector2 (0f, 0f);

		GameObject.Find ("log").GetComponent<Rigidbody2D> ().isKinematic = false;
		GameObject.Find ("cutLog").transform.localScale = new Vector2 (1f, 1f);
		GameObject.Find ("logPiece2"). transform.localScale = new Vector2 (1f, 1f);

		iTween.MoveTo (GameObject.Find ("cutter"), iTween.Hash ("x",9f, "time",2f, "easetype",iTween.EaseType.linear));

		StartCoroutine ("showSaw");
	}

	IEnumerator showSaw()
	{
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (GameObject.Find ("saw"), iTween.Hash ("x",-2.16f, "time",1f, "easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("saw").GetComponent<tk2dButton> ().enabled = true;

		GameObject.Find ("saw").AddComponent <ScaleBtnEffect>();
	}

	/// <summary>
	/// Disables the saw so the cut starts only once, then stops every tween on it and resets its
	/// scale to 1, so it does not keep whatever scale a running tween left behind.
	/// </summary>
	void btnSaw()
	{
		GameObject.Find ("saw").GetComponent<tk2dButton> ().enabled = false;

		iTween.Stop (GameObject.Find ("saw"));
		GameObject.Find ("saw").transform.localScale = new Vector2 (1f, 1f);
		StartCoroutine ("cutLog");
	}

	IEnumerator cutLog()
	{
		GameObject.Find ("sawSound").GetComponent<AudioSource>().Play ();
		// The saw shakes with a 0.1 s ping-pong MoveFrom in local space while moveSaw travels to x
		// 4.95 over 8 s. After those 8 s, the cut is shown by revealing logPiece1 and hiding
		// cutLog.
		iTween.MoveFrom (GameObject.Find ("saw"), iTween.Hash ("x",-2.69f, "y",-1.61f, "time",0.1f, "islocal", true, "easetype",iTween.EaseType.linear, "looptype",iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("moveSaw"), iTween.Hash("x",4.95f, "time",8f, "easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (8f);


		GameObject.Find ("logPiece1").transform.localScale = new Vector2 (1f, 1f);

		GameObject.Find ("cutLog").transform.localScale = new Vector2 (0f, 0f);
		GameObject.Find ("sawSound").GetComponent<AudioSource>().Stop ();
		iTween.Stop (GameObject.Find ("saw"));
		yield return new WaitForSeconds (0.2f);
		iTween.MoveTo (GameObject.Find ("moveSaw"), iTween.Hash("x",8.41f, "time",1f, "easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		// logPiece1 becomes draggable only after the saw has moved off to x 8.41.
		GameObject.Find ("logPiece1").AddComponent<Drag>();
		GameObject.Find ("logPiece1").AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// The first call places logPiece1 and the second places logPiece2; later calls only increase
	/// count.
	/// </summary>
	public void logPiece()
	{
		count ++;
		if (count == 1) {
			StartCoroutine ("placeLogPiece1");
		}
		if (count == 2) {
			StartCoroutine ("placeLogPiece2");
		}
	}

	/// <summary>
	/// Sorting order 2 draws logPiece1 above the pieces below it. Only after it lands does
	/// logPiece2 get Drag, so the pieces are stacked in order.
	/// </summary>
	IEnumerator placeLogPiece1()
	{
		GameObject.Find ("logPiece1").GetComponent<Renderer> ().sortingOrder = 2;
		iTween.MoveTo (GameObject.Find ("logPiece1"), iTween.Hash ("x",-0.45f,"y",0.8f, "time",0.5f, "easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("logPiece2").AddComponent <Drag>();
		GameObject.Find ("logPiece2").AddComponent <ScaleBtnEffect>();
	}

	/// <summary>
	/// logPiece2 gets sorting order 3 so it draws on top of logPiece1 at the higher stack position.
	/// The pass number then chooses between reloading the scene and showing the next button.
	/// </summary>
	IEnumerator placeLogPiece2()
	{
		GameObject.Find ("logPiece2").GetComponent<Renderer> ().sortingOrder = 3;
		iTween.MoveTo (GameObject.Find ("logPiece2"), iTween.Hash ("x",-0.45f,"y",0.41f, "time",0.5f, "easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);

		if(GameManager.Instance.countLogCutting == 1)
		{
			finalCelebrations ();
			Invoke ("reloadLevel", 2f);
		}
		if(GameManager.Instance.countLogCutting == 2)
		{
			finalCelebrations2();
		}
	}

	/// <summary>
	/// Loading build index 2 runs Start again, which raises countLogCutting to 2 for the second
	/// pass.
	/// </summary>
	void reloadLevel()
	{
		Application.LoadLevel (2);
	}

	void finalCelebrations()
	{
		
		GameObject.Find ("stars1").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("stars2").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("stars3").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("stars4").GetComponent<ParticleSystem>().Play ();
		
		GameObject.Find ("finalSound").GetComponent<AudioSource>().Play ();
	}
	/// <summary>
	/// Plays the same effects as finalCelebrations, then makes the next button usable after 2 s.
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

	void shownextButton()
	{
		GameObject.Find ("nextButton").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("nextButton").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,1f);
	}

	void nextButton()
	{
		next ();
	}

	void next()
	{
		// Loads the scene at build index 1.
		Application.LoadLevel (1);
	}



	// Update is called once per frame
	void Update () {
	
	}
}
