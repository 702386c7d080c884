/*
 * Runs one table-building scene as a fixed chain of steps. Each part slides in from the left and
 * becomes draggable. Once it is placed, a coroutine snaps it to its final spot and brings in the
 * next part. All state lives in the scene: every step looks objects up by name with
 * GameObject.Find, and buttons, hint sprites and nails stay hidden or disabled until their step is
 * reached. After the frame and hole parts, the machine runs the nailing sequence; the ball parts
 * follow, then a celebration, a next button, an end animation and the home and reload buttons.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
public class BuildTableTop : MonoBehaviour
{
	/// <summary>
	/// Filled in Start from the "nails" tag and read only there; the individual nails are later
	/// revealed by their names nail1 to nail18.
	/// </summary>
	private GameObject[] nails;

	
	/// <summary>
	/// Puts the scene into its opening state before any step can be taken, then slides centerPlank
	/// in to start the chain.
	/// </summary>
	private void Start()
	{
		// FindGameObjectsWithTag returns only active objects, so an untagged or inactive nail is
		// not hidden here.
		nails= GameObject.FindGameObjectsWithTag("nails");
		foreach(GameObject obj in nails){
			 
			// Vector2 converts to Vector3 with z set to 0, so this scale is (0,0,0) and the nail
			// stays invisible until applyNails sets it back.
			obj.transform.localScale= new Vector2(0,0);
		}
		 
		// Home and reload stay disabled until playAnimation enables them at the very end.
		GameObject.Find("btnHome").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("btnReload").GetComponent<tk2dButton>().enabled = false;
		// Shrinking rather than deactivating keeps the animation findable: GameObject.Find skips
		// inactive objects, and playAnimation looks it up again later.
		GameObject.Find("animation").transform.localScale= new Vector2(0,0);
		// nextButton is both disabled and made fully transparent (alpha 0); shownextButton undoes
		// both.
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("machine").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);

		// Alpha 0 hides the hint sprites ind1 to ind9 and indMachine; within this class only
		// indMachine is shown again, in placeHoleLowerLeft.
		GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("ind5").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("ind6").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("ind7").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("ind8").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("ind9").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("indMachine").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		// Only x is given, so centerPlank keeps its y. After the one-second slide, iTween sends
		// applyDrag to this object.
		iTween.MoveTo(GameObject.Find ("centerPlank"),iTween.Hash("x",-3.31f,"time",1.0f,"easetype",iTween.EaseType.linear,"oncomplete","applyDrag","oncompletetarget",gameObject));
	}

	/// <summary>
	/// Runs from the oncomplete callback set in Start, so the plank gains Drag and ScaleBtnEffect
	/// only after its slide-in ends.
	/// </summary>
	private void applyDrag(){
		GameObject.Find("centerPlank").AddComponent<Drag>();
		GameObject.Find("centerPlank").AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// Nothing in this class calls it. Because the coroutine is started by its string name,
	/// renaming placeCenterPlank breaks this without a compile error.
	/// </summary>
	public void centerPlank(){
		StartCoroutine("placeCenterPlank");
	}

	/// <summary>
	/// Every place step follows the same pattern: snap the placed part to its final x,y over 0.5 s
	/// and wait, slide the next part in over 1 s and wait again, then make that part draggable.
	/// WaitForSeconds(0) still defers the first move by a frame. Example: centerPlank lands at (0,
	/// -0.22) at 0.5 s, and topFabric reaches x -4.68 and becomes draggable at 1.5 s.
	/// </summary>
	IEnumerator placeCenterPlank(){
		yield return new WaitForSeconds(0.0f);
		iTween.MoveTo(GameObject.Find ("centerPlank"),iTween.Hash("x",0.0f,"y",-0.22f,"time",0.5f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find ("topFabric"),iTween.Hash("x",-4.68f,"time",1.0f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(1.0f);
		// Adding Drag after the 1 s wait, not before, means the part becomes draggable only once
		// its slide has finished.
		GameObject.Find("topFabric").AddComponent<Drag>();
		GameObject.Find("topFabric").AddComponent<ScaleBtnEffect>();
	}

	public void topFabric(){
		StartCoroutine("placeTopFabric");
	}

	/// <summary>
	/// topFabric settles at (0, -0.23), and topFrame comes in to x -4.68, the same entry x that
	/// topFabric used.
	/// </summary>
	IEnumerator placeTopFabric(){
		yield return new WaitForSeconds(0.0f);
		iTween.MoveTo(GameObject.Find ("topFabric"),iTween.Hash("x",0.0f,"y",-0.23f,"time",0.5f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find ("topFrame"),iTween.Hash("x",-4.68f,"time",1.0f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(1.0f);
		GameObject.Find("topFrame").AddComponent<Drag>();
		GameObject.Find("topFrame").AddComponent<ScaleBtnEffect>();
	}

	public void topFrame(){
		StartCoroutine("placeTopFrame");
	}

	/// <summary>
	/// topFrame settles at (0, -0.19); the hole parts that follow all enter at x -3.23 instead.
	/// </summary>
	IEnumerator placeTopFrame(){
		yield return new WaitForSeconds(0.0f);
		iTween.MoveTo(GameObject.Find ("topFrame"),iTween.Hash("x",0.0f,"y",-0.19f,"time",0.5f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find ("holeTopRight"),iTween.Hash("x",-3.23f,"time",1.0f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(1.0f);
		GameObject.Find("holeTopRight").AddComponent<Drag>();
		GameObject.Find("holeTopRight").AddComponent<ScaleBtnEffect>();
	}

	public void holeTopRight(){
		StartCoroutine("placeHoleTopRight");
	}

	/// <summary>
	/// This is the first of six hole parts. The upper three settle at y 1.74 (x 4.01, -0.01, -4.0),
	/// and the lower three settle between y -1.97 and -2.11.
	/// </summary>
	IEnumerator placeHoleTopRight(){
		yield return new WaitForSeconds(0.0f);
		iTween.MoveTo(GameObject.Find ("holeTopRight"),iTween.Hash("x",4.01f,"y",1.74f,"time",0.5f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find ("holeTopCenter"),iTween.Hash("x",-3.23f,"time",1.0f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(1.0f);
		GameObject.Find("holeTopCenter").AddComponent<Drag>();
		GameObject.Find("holeTopCenter").AddComponent<ScaleBtnEffect>();
	}

	public void holeTopCenter(){
		StartCoroutine("placeHoleTopCenter");
	}

	IEnumerator placeHoleTopCenter(){
		yield return new WaitForSeconds(0.0f);
		iTween.MoveTo(GameObject.Find ("holeTopCenter"),iTween.Hash("x",-0.01f,"y",1.74f,"time",0.5f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find ("holeTopLeft"),iTween.Hash("x",-3.23f,"time",1.0f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(1.0f);
		GameObject.Find("holeTopLeft").AddComponent<Drag>();
		GameObject.Find("holeTopLeft").AddComponent<ScaleBtnEffect>();
	}

	public void holeTopLeft(){
		StartCoroutine("placeHoleTopLeft");
	}

	IEnumerator placeHoleTopLeft(){
		yield return new WaitForSeconds(0.0f);
		iTween.MoveTo(GameObject.Find ("holeTopLeft"),iTween.Hash("x",-4.0f,"y",1.74f,"time",0.5f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find ("holeLowerRight"),iTween.Hash("x",-3.23f,"time",1.0f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(1.0f);
		GameObject.Find("holeLowerRight").AddComponent<Drag>();
		GameObject.Find("holeLowerRight").AddComponent<ScaleBtnEffect>();
	}

	public void holeLowerRight(){
		StartCoroutine("placeHoleLowerRight");
	}

	IEnumerator placeHoleLowerRight(){
		yield return new WaitForSeconds(0.0f);
		iTween.MoveTo(GameObject.Find ("holeLowerRight"),iTween.Hash("x",3.827933f,"y",-1.97f,"time",0.5f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find ("holeLowerCenter"),iTween.Hash("x",-3.23f,"time",1.0f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(1.0f);
		GameObject.Find("holeLowerCenter").AddComponent<Drag>();
		GameObject.Find("holeLowerCenter").AddComponent<ScaleBtnEffect>();
	}

	public void holeLowerCenter(){
		StartCoroutine("placeHoleLowerCenter");
	}

	IEnumerator placeHoleLowerCenter(){
		yield return new WaitForSeconds(0.0f);
		iTween.MoveTo(GameObject.Find ("holeLowerCenter"),iTween.Hash("x",0.0f,"y",-2.11f,"time",0.5f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find ("holeLowerLeft"),iTween.Hash("x",-3.23f,"time",1.0f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(1.0f);
		GameObject.Find("holeLowerLeft").AddComponent<Drag>();
		GameObject.Find("holeLowerLeft").AddComponent<ScaleBtnEffect>();
	}

	public void holeLowerLeft(){
		StartCoroutine("placeHoleLowerLeft");
	}

	/// <summary>
	/// The last hole step ends the drag chain. Instead of adding Drag, it slides the machine in to
	/// x -2.55 and enables its button and hint, which hands control to btnMachine.
	/// </summary>
	IEnumerator placeHoleLowerLeft(){
		yield return new WaitForSeconds(0.0f);
		iTween.MoveTo(GameObject.Find ("holeLowerLeft"),iTween.Hash("x",-3.81f,"y",-1.97f,"time",0.5f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find ("machine"),iTween.Hash("x",-2.55f,"time",1.0f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(1.0f);
		GameObject.Find("machine").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("indMachine").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);


	}

	/// <summary>
	/// ballFrame only becomes draggable at the end of applyNails; balls and whiteBall follow in the
	/// same pattern.
	/// </summary>
	public void ballFrame(){
		StartCoroutine("placeBallFrame");
	}

	IEnumerator placeBallFrame(){
		yield return new WaitForSeconds(0.0f);
		iTween.MoveTo(GameObject.Find ("ballFrame"),iTween.Hash("x",2.220881f,"y",-0.2391718f,"time",0.5f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find ("balls"),iTween.Hash("x",-3.23f,"time",1.0f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(1.0f);
		GameObject.Find("balls").AddComponent<Drag>();
		GameObject.Find("balls").AddComponent<ScaleBtnEffect>();
	}

	public void balls(){
		StartCoroutine("placeBalls");
	}

	IEnumerator placeBalls(){
		yield return new WaitForSeconds(0.0f);
		iTween.MoveTo(GameObject.Find ("balls"),iTween.Hash("x",2.27f,"y",-0.2391718f,"time",0.5f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find ("whiteBall"),iTween.Hash("x",-3.23f,"time",1.0f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(1.0f);
		GameObject.Find("whiteBall").AddComponent<Drag>();
		GameObject.Find("whiteBall").AddComponent<ScaleBtnEffect>();
	}

	public void whiteBall(){
		StartCoroutine("placeWhiteBall");
	}

	/// <summary>
	/// This is the final placement, so no further part slides in. Half a second after the white
	/// ball settles, the celebration starts.
	/// </summary>
	IEnumerator placeWhiteBall(){
		yield return new WaitForSeconds(0.0f);
		iTween.MoveTo(GameObject.Find ("whiteBall"),iTween.Hash("x",-0.2391717f,"y",-0.27f,"time",0.5f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		finalCelebrations2();
	}

	/// <summary>
	/// Plays the same effects as finalCelebrations2 but does not schedule the next button.
	/// </summary>
	void finalCelebrations(){
		GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars4").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalSound").GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Each star object and finalSound must exist and be active. Otherwise GameObject.Find returns
	/// null and the GetComponent call throws before the Invoke is reached.
	/// </summary>
	void finalCelebrations2(){
		GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars4").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalSound").GetComponent<AudioSource>().Play();
		// Invoke takes the method name as a string, so shownextButton must keep this exact name.
		// The button appears 4 s after the celebration starts.
		Invoke("shownextButton",4);
	}

	/// <summary>
	/// Reverses both steps that Start used to hide the button: it enables the tk2dButton and sets
	/// alpha back to 1.
	/// </summary>
	private void shownextButton(){
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);

	}

	/// <summary>
	/// Nothing in this class calls it; it starts the end sequence.
	/// </summary>
	private void nextButton(){
		StartCoroutine("playAnimation");
	}

	/// <summary>
	/// Timeline: at 0 s the animation is scaled to (1,1,0) and played. At 2.9 s a Chartboost ad is
	/// requested while home and reload start an elastic tween. The buttons get their effect and are
	/// enabled at 3.9 s, once that 1 s tween has ended.
	/// </summary>
	IEnumerator playAnimation(){
		GameObject.Find("animation").transform.localScale= new Vector2(1,1);
		GameObject.Find("animation").GetComponent<tk2dSpriteAnimator>().Play();
		yield return new WaitForSeconds(2.9f);
		// ShowAds is reached through its static Instance; both button tweens start in the same
		// frame as this call.
		ShowAds.Instance.ShowChartboost();
		iTween.MoveTo(GameObject.Find("btnHome"),iTween.Hash("y",-0.13f,"time",1f,"easetype",iTween.EaseType.easeOutElastic));	
		iTween.MoveTo(GameObject.Find("btnReload"),iTween.Hash("x",-0.44f,"time",1f,"easetype",iTween.EaseType.easeOutElastic));	
		yield return new WaitForSeconds(1f);
		GameObject.Find("btnHome").AddComponent<ScaleBtnEffect>();
		GameObject.Find("btnReload").AddComponent<ScaleBtnEffect>();
		GameObject.Find("btnHome").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("btnReload").GetComponent<tk2dButton>().enabled = true;
	}
		
	/// <summary>
	/// The hint is hidden and the machine button disabled before applyNails starts; Start and
	/// placeHoleLowerLeft toggle the same tk2dButton component.
	/// </summary>
	private void btnMachine(){
		GameObject.Find("indMachine").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("machine").GetComponent<tk2dButton>().enabled = false;
		StartCoroutine("applyNails");
	}

	/// <summary>
	/// Runs 18 rounds: play the nail sound, reveal the next nail, then move the machine for 0.5 s
	/// to the next spot. After the first 0.5 s wait, each nail appears 1 s after the one before, so
	/// nail18 appears at 17.5 s and ballFrame becomes draggable at about 19.5 s.
	/// </summary>
	IEnumerator applyNails(){
		GameObject.Find("nailMachine").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("nail1").transform.localScale= new Vector2(1,1);
		// Machine path: x steps from -2.55 to 3.8 along its entry row, then it goes down the right
		// side at about x 3.5. Next it runs back along y -2.72 to x -3.9, and finally up the left
		// side at x -3.49.
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("x",-1.38f, "time", 0.5f, "easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("nailMachine").GetComponent<AudioSource>().Play();
		GameObject.Find("nail2").transform.localScale= new Vector2(1,1);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("x",-0.21f, "time", 0.5f, "easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("nailMachine").GetComponent<AudioSource>().Play();
		GameObject.Find("nail3").transform.localScale= new Vector2(1,1);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("x",1.4f, "time", 0.5f, "easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("nailMachine").GetComponent<AudioSource>().Play();
		GameObject.Find("nail4").transform.localScale= new Vector2(1,1);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("x",2.6f, "time", 0.5f, "easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("nailMachine").GetComponent<AudioSource>().Play();
		GameObject.Find("nail5").transform.localScale= new Vector2(1,1);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("x",3.8f, "time", 0.5f, "easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("nailMachine").GetComponent<AudioSource>().Play();
		GameObject.Find("nail6").transform.localScale= new Vector2(1,1);
		yield return new WaitForSeconds(0.5f);
		// A negative x scale mirrors the machine horizontally for the right-hand column; the scale
		// is reset before the left-hand column.
		GameObject.Find("machine").transform.localScale = new Vector2(-1,1);
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("x",3.48f,"y",0.58f, "time", 0.5f, "easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("nailMachine").GetComponent<AudioSource>().Play();
		GameObject.Find("nail7").transform.localScale= new Vector2(1,1);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("y",-0.58f, "time", 0.5f, "easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("nailMachine").GetComponent<AudioSource>().Play();
		GameObject.Find("nail8").transform.localScale= new Vector2(1,1);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("y",-1.77f, "time", 0.5f, "easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("nailMachine").GetComponent<AudioSource>().Play();
		GameObject.Find("nail9").transform.localScale= new Vector2(1,1);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("x",2.53f,"y",-2.72f, "time", 0.5f, "easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("nailMachine").GetComponent<AudioSource>().Play();
		GameObject.Find("nail10").transform.localScale= new Vector2(1,1);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("x",1.36f, "time", 0.5f, "easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("nailMachine").GetComponent<AudioSource>().Play();
		GameObject.Find("nail11").transform.localScale= new Vector2(1,1);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("x",0.18f, "time", 0.5f, "easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("nailMachine").GetComponent<AudioSource>().Play();
		GameObject.Find("nail12").transform.localScale= new Vector2(1,1);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("x",-1.51f, "time", 0.5f, "easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("nailMachine").GetComponent<AudioSource>().Play();
		GameObject.Find("nail13").transform.localScale= new Vector2(1,1);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("x",-2.69f, "time", 0.5f, "easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("nailMachine").GetComponent<AudioSource>().Play();
		GameObject.Find("nail14").transform.localScale= new Vector2(1,1);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("x",-3.9f, "time", 0.5f, "easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("nailMachine").GetComponent<AudioSource>().Play();
		GameObject.Find("nail15").transform.localScale= new Vector2(1,1);
		yield return new WaitForSeconds(0.5f);
		// Restores the unmirrored scale (1,1,0) for the left-hand column.
		GameObject.Find("machine").transform.localScale = new Vector2(1,1);
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("x",-3.49f,"y",-1.77f, "time", 0.5f, "easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("nailMachine").GetComponent<AudioSource>().Play();
		GameObject.Find("nail16").transform.localScale= new Vector2(1,1);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("y", -0.58f, "time", 0.5f, "easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("nailMachine").GetComponent<AudioSource>().Play();
		GameObject.Find("nail17").transform.localScale= new Vector2(1,1);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("y", 0.58f, "time", 0.5f, "easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("nailMachine").GetComponent<AudioSource>().Play();
		GameObject.Find("nail18").transform.localScale= new Vector2(1,1);
		yield return new WaitForSeconds(0.5f);
		// Once nail18 is placed, x -5.87 moves the machine off to the left, and ballFrame then
		// enters at x -3.23.
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("x",-5.87f, "time", 0.5f, "easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find ("ballFrame"),iTween.Hash("x",-3.23f,"time",1.0f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(1.0f);
		GameObject.Find("ballFrame").AddComponent<Drag>();
		GameObject.Find("ballFrame").AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// Loads build index 0; unlike btnReload, it resets no counters.
	/// </summary>
	private void btnHome(){
		Application.LoadLevel(0);
	}

	private void btnReload(){
		// A replay is a new round, so log cutting and the legs level start again from their first run.
		GameManager.Instance.count = 0;
		GameManager.Instance.countLogCutting = 0;
		// Loads build index 2 after both GameManager counters have been zeroed.
		Application.LoadLevel(2);
	}
	

	void Update () {

	}
}
