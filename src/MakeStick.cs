/*
 * Runs a short scene in which a blade is dragged to cut a stick. Start hides the next button,
 * stick and indication sprites and bounces the title in, then useBlade plays a sound, moves the
 * title off and slides the blade on screen with ScaleBtnEffect and Drag1 attached. The public
 * moveBlade ends the interaction by removing Drag1, sliding the blade off and starting the
 * celebration, after which the next button loads scene 5.
 */
using UnityEngine;
using System.Collections;

public class MakeStick : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find ("stick").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		iTween.MoveTo(GameObject.Find("title"),iTween.Hash("x",0.25f,"time",2f,"easetype",iTween.EaseType.easeOutBounce));
		GameObject.Find("indication").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);

	
		// Started with the IEnumerator directly, so it cannot be stopped by name.
		StartCoroutine(useBlade());
	}
	IEnumerator useBlade(){
		// The 2 s wait matches the title's 2 s bounce-in.
		yield return new WaitForSeconds(2f);
		GameObject.Find("msgSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("title"),iTween.Hash("x",7.8f,"time",1f,"easetype",iTween.EaseType.easeInBounce));
		yield return new WaitForSeconds(1.5f);
		iTween.MoveTo(GameObject.Find("blade"),iTween.Hash("x",-3.63f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		// Drag components are added only after the blade's 1 s slide ends.
		GameObject.Find("blade").AddComponent<ScaleBtnEffect>();
		GameObject.Find("blade").AddComponent<Drag1>();

	}

	public void moveBlade(){
		GameObject.Find("indication").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		// Removing Drag1 stops the player from moving the blade any further.
		Destroy(GameObject.Find("blade").GetComponent<Drag1>());
		// Stops any running iTween on the blade so the new move does not compete with it.
		iTween.Stop(GameObject.Find("blade"));
		iTween.MoveTo(GameObject.Find("blade"),iTween.Hash("x",-6.07f,"time",2f,"easetype",iTween.EaseType.linear));
		// The celebration starts with the blade's 2 s exit, and the next button appears 2 s later.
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
		// Loads the scene at build index 5.
		Application.LoadLevel(5);
	}
	#endregion
	// Update is called once per frame
	void Update () {
	
	}
}
