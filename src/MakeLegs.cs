/*
 * Runs a machine scene whose flow depends on GameManager.Instance.count, which showMsg increments
 * on each Start. On a count of 1 the intro message plays before the machine button is enabled, and
 * the finished sequence loads scene 6; on a count of 2 the message is skipped and the sequence
 * ends with a celebration and the next button, which loads scene 7. btnMachine runs machineAction,
 * which lowers and swaps the sheet, moves the legs while the tagged wheels spin, then pauses them.
 * Start also asks ShowAds.Instance to show a Unity ad.
 */
using UnityEngine;
using System.Collections;

public class MakeLegs : MonoBehaviour {
	/// <summary>
	/// Refilled from the "wheels" tag by each wheel method before use, so it reflects the wheels
	/// present at that call.
	/// </summary>
	GameObject[] wheels;
	// Use this for initialization
	void Start () {
		ShowAds.Instance.ShowUnityAd();
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("ind1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("btnMachine").GetComponent<tk2dButton>().enabled=false;
		StartCoroutine("showMsg");
	}

	IEnumerator showMsg(){
		// Incremented before the checks; at 3 or more neither branch runs, so ind1 stays hidden
		// and the machine button stays disabled.
		GameManager.Instance.count=GameManager.Instance.count+1;
		if(GameManager.Instance.count==1){
			iTween.MoveTo(GameObject.Find("msg"),iTween.Hash("x",-0.04f,"time",1.5f,"easetype",iTween.EaseType.easeOutElastic));
			yield return new WaitForSeconds(1.5f);
			GameObject.Find("msgSound").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(1);
			iTween.MoveTo(GameObject.Find("msg"),iTween.Hash("x",9.19f,"time",1f,"easetype",iTween.EaseType.easeInElastic));
			yield return new WaitForSeconds(1f);
			GameObject.Find("ind1").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
			GameObject.Find("btnMachine").GetComponent<tk2dButton>().enabled=true;

		}
		// A new round (MainMenu.Start, BuildTableTop.btnReload) sets the count back to 0.
		if(GameManager.Instance.count==2){
			// On a count of 2 the indicator and button come up at once, with no message animation.
			GameObject.Find("ind1").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
			GameObject.Find("btnMachine").GetComponent<tk2dButton>().enabled=true;

		}
	}

	void btnMachine(){
		GameObject.Find("ind1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		// Disabled before the coroutine starts so repeated presses cannot start machineAction
		// again.
		GameObject.Find("btnMachine").GetComponent<tk2dButton>().enabled=false;
		StartCoroutine("machineAction");
	}



	IEnumerator machineAction(){
		GameObject.Find("machineSound").GetComponent<AudioSource>().Play();
		// The 4 s wait below matches this 4 s lowering tween.
		iTween.MoveTo(GameObject.Find("sheet"),iTween.Hash("y",-0.25f,"time",4f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(4);
		GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1);
		GameObject.Find("machineSound").GetComponent<AudioSource>().Stop();
		GameObject.Find("sheet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sheet").GetComponent<tk2dSprite>().GetSpriteIdByName("plastic_sheet_cutting"));
		iTween.MoveTo(GameObject.Find ("legs"),iTween.Hash("y",-0.48f,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		rotatewheels();
		// The 1 s and 2 s waits that follow add up to this move's 3 s, so pauseWheels runs as the
		// legs arrive.
		iTween.MoveTo(GameObject.Find ("legs"),iTween.Hash("x",6.19f,"time",3f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		// The sheet starts falling one second into the legs' move.
		GameObject.Find("sheet").GetComponent<Rigidbody2D>().isKinematic=false;
		yield return new WaitForSeconds(2);
		pauseWheels();
		// count was set in showMsg for this visit; only the values 1 and 2 lead anywhere.
		if(GameManager.Instance.count==1){
			Application.LoadLevel(6);
		}	
		if(GameManager.Instance.count==2){
			finalCelebrations2();
		}	
	}

	void rotatewheels(){
		GameObject.Find("dragingChain").GetComponent<AudioSource>().Play();
		wheels = GameObject.FindGameObjectsWithTag("wheels");
		foreach(GameObject go in wheels){
			// Speed-based rather than time-based, so the spin length comes from the angle and
			// speed; pauseWheels halts the tweens when it is called.
			iTween.RotateTo(go,iTween.Hash("z",-1500f,"speed",150f,"easetype",iTween.EaseType.linear));
		}
	}
	void pauseWheels(){
		GameObject.Find("dragingChain").GetComponent<AudioSource>().Stop();
		wheels = GameObject.FindGameObjectsWithTag("wheels");
		foreach(GameObject go in wheels){
			// Pause freezes this object's iTween tweens in place, and resumeWheels continues them
			// with iTween.Resume.
			iTween.Pause(go);
		}
	}
	void resumeWheels(){
		GameObject.Find("dragingChain").GetComponent<AudioSource>().Play();
		wheels = GameObject.FindGameObjectsWithTag("wheels");
		foreach(GameObject go in wheels){
			iTween.Resume(go);
		}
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
		// The next button appears 2 s after the celebration starts.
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
	// Loads the scene at build index 7.
	Application.LoadLevel(7);
	}
	#endregion
	// Update is called once per frame
	void Update () {
		
	}
}
