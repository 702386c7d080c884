/*
 * Runs a scene where three pieces of material are stamped into ball shapes, painted, and then
 * carried off, one step per button press. Start hides the next button and the indicators and
 * disables the machine buttons, then showMsg slides a message in and out and brings material1 onto
 * the machine. The private count tells btnMachine which of makeBall1 to makeBall3 to start.
 * makeBall3 then opens the three paint steps in a fixed chain: btnMachine1, then btnMachine2, then
 * btnMachine3. The last paint step starts the celebration, which shows the next button that loads
 * scene 9.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MakingBalls : MonoBehaviour {
	
	/// <summary>
	/// Counts presses of btnMachine, so 1, 2 and 3 pick makeBall1, makeBall2 and makeBall3.
	/// </summary>
	private int count;
	
	// Use this for initialization
	void Start () {
		
		count = 0;

		// An alpha of 0 makes the sprite fully transparent, and disabling tk2dButton keeps it from
		// being pressed until shownextButton reverses both.
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);

		GameObject.Find("collider3").GetComponent<BoxCollider2D>().enabled = false;
		GameObject.Find("collider4").GetComponent<BoxCollider2D>().enabled = false;

		// Each indicator is shown, with alpha 1, only while its button is the next step, and is
		// hidden again when that button is pressed.
		GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);

		// The buttons start disabled and are enabled one at a time, which forces the steps into
		// order.
		GameObject.Find("btnMachine").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("btnMachine1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("btnMachine2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("btnMachine3").GetComponent<tk2dButton>().enabled = false;

		StartCoroutine("showMsg");
	}
	
	/// <summary>
	/// Each wait matches the tween or sound before it, so btnMachine becomes usable about 1.5 + 2 +
	/// 1 + 0.7 = 5.2 seconds after Start.
	/// </summary>
	IEnumerator showMsg(){
		
		iTween.MoveTo(GameObject.Find("msg"),iTween.Hash("y",-0.01f,"time",1.5f,"easetype",iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds(1.5f);
		
		GameObject.Find("msgSound").GetComponent<AudioSource>().Play();
		
		yield return new WaitForSeconds(2);
		iTween.MoveTo(GameObject.Find("msg"),iTween.Hash("x",9.19f,"time",1.0f,"easetype",iTween.EaseType.easeInElastic));
		
		yield return new WaitForSeconds(1.0f);
		
		// Giving only "x" tweens the horizontal position and leaves y and z as they are. material1
		// ends up at x 0.44, the stamping position that makeBall1 works on.
		iTween.MoveTo(GameObject.Find("material1"),iTween.Hash("x",0.44f,"time",0.7f,"easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds(0.7f);
		
		GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("btnMachine").GetComponent<tk2dButton>().enabled = true;
	}

	/// <summary>
	/// No code in this class calls this method. Disabling btnMachine and hiding ind1 first means
	/// another press cannot start a second coroutine while one is running.
	/// </summary>
	void btnMachine(){

		count++;

		GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("btnMachine").GetComponent<tk2dButton>().enabled = false;

		// After the third press btnMachine stays disabled, because makeBall3 enables btnMachine1
		// instead. So within this class, count never goes past 3.
		if(count == 1){
		StartCoroutine("makeBall1");
		}

		if(count == 2){
		StartCoroutine("makeBall2");
		}

		if(count == 3){
		StartCoroutine("makeBall3");
		}
	}

	/// <summary>
	/// Stamps material1 into a ball, pushes it off to x 3.9, and brings material2 in at x 0.44.
	/// btnMachine is usable again about 1 + 0.7 + 2 = 3.7 seconds after the press.
	/// </summary>
	IEnumerator makeBall1(){

		GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1);

		// The sprite is changed only after the one-second stamping sound, so the new shape appears
		// as the stamp lands.
		GameObject.Find("material1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("material1").GetComponent<tk2dSprite>().GetSpriteIdByName("ball_shape")); 
		iTween.MoveTo(GameObject.Find("material1"),iTween.Hash("x",3.9f,"time",0.7f,"easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds(0.7f);

		// isKinematic must wait until the 0.7 second tween has finished; from that point the
		// Rigidbody2D moves the ball under physics instead of iTween.
		GameObject.Find("material1").GetComponent<Rigidbody2D>().isKinematic = false;
		iTween.MoveTo(GameObject.Find("material2"),iTween.Hash("x",0.44f,"time",0.7f,"easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds(2);
		GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("btnMachine").GetComponent<tk2dButton>().enabled = true;
	}

	/// <summary>
	/// Does the same as makeBall1 one slot along: material2 is stamped and moved out, and material3
	/// is moved in.
	/// </summary>
	IEnumerator makeBall2(){

		GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1);
		
		GameObject.Find("material2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("material2").GetComponent<tk2dSprite>().GetSpriteIdByName("ball_shape")); 
		iTween.MoveTo(GameObject.Find("material2"),iTween.Hash("x",3.9f,"time",0.7f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.7f);
		
		GameObject.Find("material2").GetComponent<Rigidbody2D>().isKinematic = false;
		iTween.MoveTo(GameObject.Find("material3"),iTween.Hash("x",0.44f,"time",0.7f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(2);
		GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("btnMachine").GetComponent<tk2dButton>().enabled = true;
	}

	/// <summary>
	/// Stamps material3 and moves no new material in. After a longer wait of 1 + 0.7 + 5 = 6.7
	/// seconds, it hands control to the first paint button instead of btnMachine.
	/// </summary>
	IEnumerator makeBall3(){

		GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1);
		
		GameObject.Find("material3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("material3").GetComponent<tk2dSprite>().GetSpriteIdByName("ball_shape")); 
		iTween.MoveTo(GameObject.Find("material3"),iTween.Hash("x",3.9f,"time",0.7f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.7f);
		
		GameObject.Find("material3").GetComponent<Rigidbody2D>().isKinematic = false;

		yield return new WaitForSeconds(5);
		GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("btnMachine1").GetComponent<tk2dButton>().enabled = true;
	}




	/// <summary>
	/// Hides ind2 and disables btnMachine1 before painting, so the paint step runs only once.
	/// </summary>
	void btnMachine1(){
		GameObject.Find("btnMachine1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		StartCoroutine("printBall1");
	}

	IEnumerator printBall1(){

		// The collider and dynamic physics are turned off so the Rigidbody2D cannot push against
		// the 0.3 second tween down to y -0.59.
		GameObject.Find("material1").GetComponent<CircleCollider2D>().enabled = false;
		GameObject.Find("material1").GetComponent<Rigidbody2D>().isKinematic = true;

		iTween.MoveTo(GameObject.Find("material1"),iTween.Hash("y",-0.59f,"time",0.3f,"easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds(0.3f);
		GameObject.Find("material1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("material1").GetComponent<tk2dSprite>().GetSpriteIdByName("red_ball")); 

		GameObject.Find("spraySound").GetComponent<AudioSource>().Play();
		// With a loop type set, the shake repeats every 0.1 seconds until iTween.Stop ends it.
		iTween.ShakeScale(GameObject.Find("btnMachine1"),iTween.Hash("x",0.02f,"y",0.02f,"time",0.1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));

		yield return new WaitForSeconds(2);

		GameObject.Find("spraySound").GetComponent<AudioSource>().Stop();
		// iTween.Stop ends every tween on btnMachine1, which includes the looping shake.
		iTween.Stop(GameObject.Find("btnMachine1"));

		// Physics is restored only after painting, so the painted ball is free to move again.
		GameObject.Find("material1").GetComponent<CircleCollider2D>().enabled = true;
		GameObject.Find("material1").GetComponent<Rigidbody2D>().isKinematic = false;


		// This opens the next paint step, so btnMachine2 becomes usable 0.3 + 2 = 2.3 seconds
		// after btnMachine1 is pressed.
		GameObject.Find("btnMachine2").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}




	void btnMachine2(){

		GameObject.Find("btnMachine2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		StartCoroutine("printBall2");
	}

	/// <summary>
	/// Follows printBall1 step for step for material2 with the purple_ball sprite, and ends by
	/// opening btnMachine3.
	/// </summary>
	IEnumerator printBall2(){

		GameObject.Find("material2").GetComponent<CircleCollider2D>().enabled = false;
		GameObject.Find("material2").GetComponent<Rigidbody2D>().isKinematic = true;

		iTween.MoveTo(GameObject.Find("material2"),iTween.Hash("y",-0.59f,"time",0.3f,"easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds(0.3f);
		GameObject.Find("material2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("material2").GetComponent<tk2dSprite>().GetSpriteIdByName("purple_ball")); 

		GameObject.Find("spraySound").GetComponent<AudioSource>().Play();
		iTween.ShakeScale(GameObject.Find("btnMachine2"),iTween.Hash("x",0.02f,"y",0.02f,"time",0.1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));

		yield return new WaitForSeconds(2);
		iTween.Stop(GameObject.Find("btnMachine2"));
		GameObject.Find("spraySound").GetComponent<AudioSource>().Stop();

		GameObject.Find("material2").GetComponent<CircleCollider2D>().enabled = true;
		GameObject.Find("material2").GetComponent<Rigidbody2D>().isKinematic = false;
		
		
		GameObject.Find("btnMachine3").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}





	void btnMachine3(){

		GameObject.Find("btnMachine3").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		StartCoroutine("printBall3");
	}

	/// <summary>
	/// Paints material3 as printBall1 and printBall2 do. Then it moves BallMaterial to x 8.15 and
	/// starts looping spins on all three balls. The celebration comes 0.3 + 2 + 1 + 1 = 4.3 seconds
	/// after the press.
	/// </summary>
	IEnumerator printBall3(){

		GameObject.Find("material3").GetComponent<CircleCollider2D>().enabled = false;
		GameObject.Find("material3").GetComponent<Rigidbody2D>().isKinematic = true;
		
		iTween.MoveTo(GameObject.Find("material3"),iTween.Hash("y",-0.59f,"time",0.3f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("material3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("material1").GetComponent<tk2dSprite>().GetSpriteIdByName("blue_ball")); 
		
		GameObject.Find("spraySound").GetComponent<AudioSource>().Play();
		iTween.ShakeScale(GameObject.Find("btnMachine3"),iTween.Hash("x",0.02f,"y",0.02f,"time",0.1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		
		yield return new WaitForSeconds(2);

		iTween.Stop(GameObject.Find("btnMachine3"));

		GameObject.Find("spraySound").GetComponent<AudioSource>().Stop();

		GameObject.Find("material3").GetComponent<CircleCollider2D>().enabled = true;
		GameObject.Find("material3").GetComponent<Rigidbody2D>().isKinematic = false;

		yield return new WaitForSeconds(1);
		// This tween runs for 3 seconds and is not waited on, so the spins and the celebration
		// begin while BallMaterial is still moving.
		iTween.MoveTo(GameObject.Find("BallMaterial"),iTween.Hash("x",8.15f,"time",3f,"easetype",iTween.EaseType.linear));	

		// With a loop type of loop, each ball keeps turning toward z -1500 at speed 150 again and
		// again, and nothing in this class stops it.
		iTween.RotateTo(GameObject.Find("material1"),iTween.Hash("z",-1500f,"speed",150f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("material2"),iTween.Hash("z",-1500f,"speed",150f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("material3"),iTween.Hash("z",-1500f,"speed",150f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));

		yield return new WaitForSeconds(1);
		finalCelebrations2();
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
		
		// The next button appears 2 seconds after the stars and sound start.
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
		// Loads the scene at build index 9.
		Application.LoadLevel(9);
	}


// Update is called once per frame
	void Update () {
		
	}
}
