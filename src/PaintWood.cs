/*
 * Runs a four-plank painting sequence. A message slides in and out, then each plank in turn
 * becomes draggable, moves to a shared spot, is painted with the pipe, and is shrunk and stacked
 * at the left. After the fourth plank a celebration reveals the button that loads the next scene.
 * The shared count ties the steps together: plank() raises it and picks which plank moves, and
 * btnPipe() reads the same count to pick which plank is painted. Each paint coroutine ends by
 * arming the next plank, so the planks advance strictly one at a time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class PaintWood : MonoBehaviour {
	/// <summary>
	/// Number of planks placed so far. Only the values 1 to 4 start a coroutine in plank() or
	/// btnPipe().
	/// </summary>
	private int count;
	// Use this for initialization
	void Start () {
		count=0;
		// The next button starts disabled and fully transparent, and shownextButton() later
		// reverses both.
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled=false; 
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);

		// The pipe stays unclickable until a placed plank enables it, so it cannot be used before
		// a plank is in position.
		GameObject.Find("pipe").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		StartCoroutine("showMsg");
		
	}

	IEnumerator showMsg()
	{
		// Slides the message in to x 0.28 over 1.5 s. Each wait below matches the tween time, so
		// the next step starts only when the motion ends.
		iTween.MoveTo(GameObject.Find("msg"),iTween.Hash("x",0.28f,"time",1.5f,"easetype",iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("msgSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("msg"),iTween.Hash("x",9.19f,"time",1f,"easetype",iTween.EaseType.easeInElastic));
		yield return new WaitForSeconds(1);
		// Plank1 gets its components only after the message has left (about 3.5 s after Start), so
		// it cannot be dragged during the message.
		GameObject.Find("plank1").AddComponent<Drag>();
		GameObject.Find("plank1").AddComponent<ScaleBtnEffect>();
	}
	
	/// <summary>
	/// Raises count, then starts the coroutine for the plank with that number. It is public so
	/// another component can call it, and a fifth call starts nothing.
	/// </summary>
	public void plank()
	{
		count++;
		if(count==1)
		{
			StartCoroutine("placePlank1");
		}
		if(count==2)
		{
			StartCoroutine("placePlank2");
		}
		if(count==3)
		{
			StartCoroutine("placePlank3");
		}
		if(count==4)
		{
			StartCoroutine("placePlank4");
		}	
	}

	IEnumerator placePlank1()
	{
		// Every plank is moved to the same work spot (-0.12, -1.7) in 0.5 s.
		iTween.MoveTo(GameObject.Find("plank1"),iTween.Hash("x",-0.12f,"y",-1.7f,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		// Only the first plank brings the pipe in to x 4.73, and later planks find it already
		// there.
		iTween.MoveTo(GameObject.Find("pipe"),iTween.Hash("x",4.73f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		GameObject.Find("pipe").AddComponent<ScaleBtnEffect>();
		// Enabling the button after both waits means the pipe responds only once the plank and the
		// pipe have arrived.
		GameObject.Find("pipe").GetComponent<tk2dButton>().enabled=true; 
	}
	IEnumerator placePlank2()
	{
		iTween.MoveTo(GameObject.Find("plank2"),iTween.Hash("x",-0.12f,"y",-1.7f,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("pipe").AddComponent<ScaleBtnEffect>();
		GameObject.Find("pipe").GetComponent<tk2dButton>().enabled=true; 
	}
	IEnumerator placePlank3()
	{
		iTween.MoveTo(GameObject.Find("plank3"),iTween.Hash("x",-0.12f,"y",-1.7f,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("pipe").AddComponent<ScaleBtnEffect>();
		GameObject.Find("pipe").GetComponent<tk2dButton>().enabled=true; 
	}
	IEnumerator placePlank4()
	{
		iTween.MoveTo(GameObject.Find("plank4"),iTween.Hash("x",-0.12f,"y",-1.7f,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("pipe").AddComponent<ScaleBtnEffect>();
		GameObject.Find("pipe").GetComponent<tk2dButton>().enabled=true; 
	}


	/// <summary>
	/// Nothing in this class calls it. The pipe is disabled first, so painting cannot restart until
	/// the next placed plank enables it again.
	/// </summary>
	void btnPipe()
	{
		iTween.Stop(GameObject.Find("pipe"));
		// The stop can leave the pipe mid-pulse, and the next plank's ScaleBtnEffect grows from the
		// scale it finds, so the pipe goes back to its normal size.
		GameObject.Find("pipe").transform.localScale = new Vector2(1f,1f);
		GameObject.Find("pipe").GetComponent<tk2dButton>().enabled=false; 

		GameObject.Find("brown_paint").GetComponent<ParticleSystem>().Play();
		GameObject.Find("paintSound").GetComponent<AudioSource>().Play();
		if(count==1)
		{
			StartCoroutine("paintPlank1");
		}
		if(count==2)
		{
			StartCoroutine("paintPlank2");
		}
		if(count==3)
		{
			StartCoroutine("paintPlank3");
		}
		if(count==4)
		{
			StartCoroutine("paintPlank4");
		}
	}

	IEnumerator paintPlank1()
	{
		// Timeline: the paint runs 4 s before the sprite swaps, another 0.5 s before the paint and
		// sound stop, and 0.5 s more before the plank moves, 5 s in all.
		yield return new WaitForSeconds(4);
		GameObject.Find("plank1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("plank1").GetComponent<tk2dSprite>().GetSpriteIdByName("painted_plank"));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("brown_paint").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("paintSound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.5f);
		// The painted plank shrinks to 0.4 by 0.5 and goes to x -3.74. Its y steps down by 0.2 per
		// plank (-1.7, -1.9, -2.1, -2.3), so the planks stack.
		GameObject.Find("plank1").transform.localScale = new Vector2(0.4f,0.5f);
		GameObject.Find("plank1").transform.localPosition = new Vector2(-3.74f,-1.7f);
		// Arming the next plank here is what advances the sequence, so plank2 cannot be dragged
		// before plank1 is painted.
		GameObject.Find("plank2").AddComponent<Drag>();
		GameObject.Find("plank2").AddComponent<ScaleBtnEffect>();

	}

	IEnumerator paintPlank2()
	{
		yield return new WaitForSeconds(4);
		GameObject.Find("plank2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("plank2").GetComponent<tk2dSprite>().GetSpriteIdByName("painted_plank"));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("brown_paint").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("paintSound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("plank2").transform.localScale = new Vector2(0.4f,0.5f);
		GameObject.Find("plank2").transform.localPosition = new Vector2(-3.74f,-1.9f);
		GameObject.Find("plank3").AddComponent<Drag>();
		GameObject.Find("plank3").AddComponent<ScaleBtnEffect>();
		
	}

	IEnumerator paintPlank3()
	{
		yield return new WaitForSeconds(4);
		GameObject.Find("plank3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("plank3").GetComponent<tk2dSprite>().GetSpriteIdByName("painted_plank"));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("brown_paint").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("paintSound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("plank3").transform.localScale = new Vector2(0.4f,0.5f);
		GameObject.Find("plank3").transform.localPosition = new Vector2(-3.74f,-2.1f);
		GameObject.Find("plank4").AddComponent<Drag>();
		GameObject.Find("plank4").AddComponent<ScaleBtnEffect>();
	
	}
	IEnumerator paintPlank4()
	{
		yield return new WaitForSeconds(4);
		GameObject.Find("plank4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("plank4").GetComponent<tk2dSprite>().GetSpriteIdByName("painted_plank"));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("brown_paint").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("paintSound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("plank4").transform.localScale = new Vector2(0.4f,0.5f);
		GameObject.Find("plank4").transform.localPosition = new Vector2(-3.74f,-2.3f);
		// The last plank starts the celebration instead of arming another plank.
		finalCelebrations2();
	
	}

	void finalCelebrations()
	{
		GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars4").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalSound").GetComponent<AudioSource>().Play();
	}
	
	void finalCelebrations2()
	{
		GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars4").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalSound").GetComponent<AudioSource>().Play();	
		// The next button appears 2 seconds after the stars and sound start.
		Invoke("shownextButton",2);
	}

	void shownextButton()
	{
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled=true; 
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
	}

	void nextButton()
	{
		next();
	}

	void next()
	{
		// Loads the scene by build index 4, so reordering the build's scene list changes the
		// destination.
		Application.LoadLevel(4);

	}
	// Update is called once per frame
	void Update () {
		
	}
}
