/*
 * Moves the body sideways and drives the cutting effects from an int speed that up() sets to 0 and
 * down() sets to 1. FixedUpdate applies speed as the x velocity on each physics step and starts or
 * stops the sound, particles, blade spin and ind2 sprite to match.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {
	
	private Rigidbody2D rb2d;

	/// <summary>
	/// Stays at its default 0 until down() runs, so the body starts still and the stopped branch
	/// runs.
	/// </summary>
	private int speed;
	// Use this for initialization
	void Start () {
		rb2d = GetComponent<Rigidbody2D>();
	}
	
	// Each physics step..
	void FixedUpdate () {
		rb2d.velocity = new Vector2(speed,0f);

		if(speed ==1)
		{
			// The isPlaying check limits this to when the sound is not already playing.
			// resumeBlade undoes an earlier pauseBlade.
			if(!GameObject.Find("cutterSound").GetComponent<AudioSource>().isPlaying)
			{
				GameObject.Find("cutterSound").GetComponent<AudioSource>().Play();
				GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
				rotateBlade();
				resumeBlade();
				
			}
			
			if(!GameObject.Find("wood_particle").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("wood_particle").GetComponent<ParticleSystem>().Play();
				GameObject.Find("wood_particle1").GetComponent<ParticleSystem>().Play();
			}
		}
		
		if(speed==0)
		{
			// Runs on every physics step while stopped, not only once.
			GameObject.Find("cutterSound").GetComponent<AudioSource>().Stop();
			GameObject.Find("wood_particle").GetComponent<ParticleSystem>().Stop();
			GameObject.Find("wood_particle1").GetComponent<ParticleSystem>().Stop();
			pauseBlade();
			GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		}
		
	}

	public void up()
	{
		speed =0;
	}
	
	public void down()
	{
		speed = 1;
	}

	void rotateBlade()
	{
		iTween.RotateTo(GameObject.Find("blade"),iTween.Hash("z",-1500f,"speed",400f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
	}
	
	void pauseBlade()
	{
		iTween.Pause(GameObject.Find("blade"));
	
	}
	
	void resumeBlade()
	{
		iTween.Resume(GameObject.Find("blade"));
	}
}
