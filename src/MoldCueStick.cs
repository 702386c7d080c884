/*
 * Runs a scene in which a plank is placed, a cover is closed, and a handle is pulled twice to mold
 * a cue stick. Start hides the indicators and the next button and shrinks the cue stick to zero
 * scale. It then slides the plank in and has iTween call showMsg when that move ends. showMsg adds
 * Drag and ScaleBtnEffect to the plank, and the chain then waits for an outside call to the public
 * plank method. After that, each step enables only the next button: btnCover, then btnHandle
 * twice, with count telling the two handle presses apart. The second press grows the cue stick and
 * ends in a celebration and a next button that loads scene 6.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MoldCueStick : MonoBehaviour {

	/// <summary>
	/// Counts presses of btnHandle: 1 starts the machine and 2 finishes the cue stick.
	/// </summary>
	private int count;

	void Start () {

		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);

		count = 0;
		GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);

		// At scale zero the cue stick cannot be seen until the second handle press scales it back
		// to 1.
		GameObject.Find("cueStick").transform.localScale = new Vector2(0,0);

		GameObject.Find("btnHandle").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("btnCover").GetComponent<tk2dButton>().enabled = false;

		// The "oncomplete" and "oncompletetarget" entries name showMsg on this object as the step
		// to run once the 0.5 second move to x -4.347754 ends.
		iTween.MoveTo(GameObject.Find("plank"),iTween.Hash("x",-4.347754f,"time",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","showMsg","oncompletetarget",gameObject));
	}
	
	IEnumerator showMsg(){
		
		iTween.MoveTo(GameObject.Find("msg"),iTween.Hash("y",0.28f,"time",1.5f,"easetype",iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds(1.5f);
		
		GameObject.Find("msgSound").GetComponent<AudioSource>().Play();
		
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("msg"),iTween.Hash("x",9.19f,"time",1.0f,"easetype",iTween.EaseType.easeInElastic));
		
		yield return new WaitForSeconds(1.0f);
		
		// The plank gets these components only after the message has left the screen.
		GameObject.Find("plank").AddComponent<Drag>();
		GameObject.Find("plank").AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// Public and not called in this class; the plank step begins only when something outside calls
	/// it.
	/// </summary>
	public void plank(){
		StartCoroutine("placePlank");
	}

	/// <summary>
	/// The 0.5 second wait matches the tween, so the cover button is enabled only after the plank
	/// has reached (-0.1, -2.17).
	/// </summary>
	IEnumerator placePlank(){

		iTween.MoveTo(GameObject.Find("plank"),iTween.Hash("x",-0.1f,"y",-2.17f,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);

		GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("btnCover").GetComponent<tk2dButton>().enabled = true;
	}

	void btnCover(){
		GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("btnCover").GetComponent<tk2dButton>().enabled = false;
		StartCoroutine("closeCover");
	}

	/// <summary>
	/// Slides the cover down to y -2.15 and then opens the first handle step.
	/// </summary>
	IEnumerator closeCover(){
		iTween.MoveTo(GameObject.Find("btnCover"),iTween.Hash("y",-2.15f,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);

		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("btnHandle").GetComponent<tk2dButton>().enabled = true;
	}

	/// <summary>
	/// The button is disabled at the start of every press. Only the first press re-enables it,
	/// through machineAction, so count reaches at most 2 through this path.
	/// </summary>
	void btnHandle(){

		count++;

		GameObject.Find("btnHandle").GetComponent<tk2dButton>().enabled = false;
	
		if(count == 1){
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		// The handle is turned 180 degrees while the machine runs, and the second press turns it
		// back to 0.
		GameObject.Find("btnHandle").transform.localRotation = Quaternion.Euler(0,0,180);
		StartCoroutine("machineAction");
		}

		if(count == 2){
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("btnHandle").transform.localRotation = Quaternion.Euler(0,0,0);
		GameObject.Find("machineSound").GetComponent<AudioSource>().Stop();

		iTween.ScaleTo(GameObject.Find("cueStick"),iTween.Hash("x",1.0f,"y",1.0f,"time",0.5f,"easetype",iTween.EaseType.easeOutBounce));
		// The 0.4 second delay lets the move start while the 0.5 second scale-up is still running,
		// so the move ends at 0.9 seconds.
		iTween.MoveTo(GameObject.Find("cueStick"),iTween.Hash("y",-1.57f,"time",0.5f,"delay",0.4f,"easetype",iTween.EaseType.linear));

		// The celebration starts at 0.8 seconds, just before the cue stick's move down to y -1.57
		// ends.
		Invoke("finalCelebrations2",0.8f);
		}
	}
	
	/// <summary>
	/// The machine sound keeps playing after this coroutine ends; it stops only on the second
	/// handle press. The 4 second wait sets how long the machine runs before it can be stopped.
	/// </summary>
	IEnumerator machineAction(){

		GameObject.Find("machineSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(4);
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("btnHandle").GetComponent<tk2dButton>().enabled = true;
	}
	
	
	
	/// <summary>
	/// Plays the same stars and sound as finalCelebrations2, but does not schedule the next button.
	/// </summary>
	void finalCelebrations(){
		
		GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars4").GetComponent<ParticleSystem>().Play();		
		
		GameObject.Find("finalSound").GetComponent<AudioSource>().Play();
		
	}
	
	void finalCelebrations2(){
		
		GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars4").GetComponent<ParticleSystem>().Play();		
		
		GameObject.Find("finalSound").GetComponent<AudioSource>().Play();
		
		// The next button becomes visible and usable 2 seconds after the celebration starts.
		Invoke("shownextButton",2);
		
	}
	
	void shownextButton(){
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}
	
	void nextButton(){
		next ();
	}
	
	void next(){
		// Loads the scene at build index 6.
		Application.LoadLevel(6);
	}

	void Update () {
	
	}
}
