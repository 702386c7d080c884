/*
 * Runs a timed, scripted scene in which a sheet is fed into a machine and cut into a frame. Start
 * hides the next button and the ind1 and ind2 sprites, disables the machine button, shrinks the
 * frame to zero scale and freezes the sheet's physics, then showMsg slides a message in and out
 * and brings the sheet on screen with Drag and ScaleBtnEffect attached. The public sheet() starts
 * placeSheet, which is the only step that enables the machine button, so it must run before
 * btnMachine. btnMachine runs cutFrame, which reveals the frame, swaps the sheet sprite, drops the
 * sheet, celebrates and shows the next button two seconds later.
 */
using UnityEngine;
using System.Collections;

public class MakeFrame : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled=false;
		// Alpha 0 hides the sprite without deactivating it, so later GameObject.Find calls by name
		// still return it.
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("ind1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("ind2").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("btnMachine").GetComponent<tk2dButton>().enabled=false;
		// Zero scale keeps the frame invisible until cutFrame sets it to (1,1).
		GameObject.Find("frame").transform.localScale=new Vector2(0f,0f);
		// Kinematic keeps gravity off the sheet while iTween moves it; cutFrame turns physics back
		// on so it falls.
		GameObject.Find("sheet").GetComponent<Rigidbody2D>().isKinematic=true;
	
		// Started by string name, so the coroutine method name must match exactly.
		StartCoroutine("showMsg");
	}

	IEnumerator showMsg(){
		iTween.MoveTo(GameObject.Find("msg"),iTween.Hash("y",0.95f,"time",1.5f,"easetype",iTween.EaseType.easeOutElastic));
		// The 1.5 s wait matches the 1.5 s tween, so the sound plays once the message has landed.
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("msgSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(2);
		iTween.MoveTo(GameObject.Find("msg"),iTween.Hash("x",9.19f,"time",1f,"easetype",iTween.EaseType.easeInElastic));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("sheet"),iTween.Hash("x",-3.159887f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		// Drag and ScaleBtnEffect are added only after the 1 s slide ends, so the player cannot
		// grab the sheet mid-tween.
		GameObject.Find("sheet").AddComponent<Drag>();
		GameObject.Find("sheet").AddComponent<ScaleBtnEffect>();
	}


	public void sheet(){
		StartCoroutine("placeSheet");
	}

	IEnumerator placeSheet(){
		// A zero-second wait still suspends until a later frame before the move starts.
		yield return new WaitForSeconds(0f);
		iTween.MoveTo(GameObject.Find("sheet"),iTween.Hash("x",-0.423602f,"y",-0.39f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		// Revealing ind2 and enabling the machine button wait for the 1 s placement tween to
		// finish.
		GameObject.Find("ind2").GetComponent<tk2dSprite>().color=new Color(1,1,1,1f);
		GameObject.Find("btnMachine").GetComponent<tk2dButton>().enabled=true;

	}

	void btnMachine(){
		GameObject.Find("ind2").GetComponent<tk2dSprite>().color=new Color(1,1,1,0f);
		GameObject.Find("machineSound").GetComponent<AudioSource>().Play();
		// Disabling the button before starting cutFrame keeps a second press from running the
		// sequence twice.
		GameObject.Find("btnMachine").GetComponent<tk2dButton>().enabled=false;
		StartCoroutine("cutFrame");
	}


	IEnumerator cutFrame(){
		iTween.MoveTo(GameObject.Find("btnMachine"),iTween.Hash("x",0.44f,"time",2f,"easetype",iTween.EaseType.linear));
		// Waits 2.5 s, half a second longer than the 2 s machine move, before the stamp.
		yield return new WaitForSeconds(2.5f);
		GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
		GameObject.Find("frame").transform.localScale=new Vector2(1f,1f);
		GameObject.Find("sheet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sheet").GetComponent<tk2dSprite>().GetSpriteIdByName("sheet_cut"));
		yield return new WaitForSeconds(1f);
		// The sheet is released one second after the cut sprite appears and falls under physics.
		GameObject.Find("sheet").GetComponent<Rigidbody2D>().isKinematic=false;
		yield return new WaitForSeconds(1.5f);
		iTween.MoveTo(GameObject.Find("btnMachine"),iTween.Hash("x",3.13f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		// Total run from the press to here is 2.5 + 1 + 1.5 + 1 = 6 s.
		GameObject.Find("machineSound").GetComponent<AudioSource>().Stop();
		finalCelebrations2();
	}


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
		// Invoke looks the method up by name and calls it after 2 s.
		Invoke("shownextButton",2);
	}

	void shownextButton(){
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
	}


	#region nextButton
	void nextButton(){
		next ();
	}
	void next(){
		// Loads the scene at build index 1.
		Application.LoadLevel(1);
	}
	#endregion
	// Update is called once per frame
	void Update () {
	
	}
}
