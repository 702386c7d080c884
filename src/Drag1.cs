/*
 * Lets the player drag a sprite with the mouse, then snaps it back to where it was grabbed, firing
 * the down, move and up events after its own handling. OnMouseDown records the grab offset and the
 * start position, OnMouseDrag moves the object by that offset, and OnMouseUp restores the stored
 * position. An object named "blade" is drawn on top and shows an indication sprite while held.
 * Dragging it inside the "rect" bounds fades "stick" in and "rawStick" out, with particles, until
 * MakeStick.moveBlade is called.
 */
using System;
using UnityEngine;

/// <summary>
/// The OnMouse callbacks below fire only for objects with a collider, which is why a BoxCollider2D
/// is required.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class Drag1 : MonoBehaviour
{
	public event Action ActionDownEvent = null;

	public event Action ActionMoveEvent = null;

	public event Action ActionUpEvent = null;

	public GameObject Rect1;

	private Vector3 screenPoint;

	private Vector3 offset;

	/// <summary>
	/// Static, so every Drag1 instance shares one saved position, and the most recent press
	/// overwrites it.
	/// </summary>
	public static Vector2 setPosOnUP;

	private void OnMouseDown()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, screenPoint.y, screenPoint.z));
		UnityEngine.Debug.Log(string.Format("Object.transform.postion=" + gameObject.transform.position));
		UnityEngine.Debug.Log(string.Format("OFFSET=" + offset));
		UnityEngine.Debug.Log(string.Format("inputPoint=" + new Vector2(Input.mousePosition.x, Input.mousePosition.y)));
		UnityEngine.Debug.Log(string.Format("camerapoint=" + Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, screenPoint.y, Input.mousePosition.z))));
		
		setPosOnUP = gameObject.transform.position;

		if(gameObject.transform.name=="blade")
		{
			gameObject.transform.localScale= new Vector2(1,1);
			iTween.Pause(gameObject);
			GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			// Sorting order 10 draws the held blade above other sprites, and OnMouseUp lowers it
			// back to 2.
			gameObject.GetComponent<Renderer>().sortingOrder = 10;
		}

		if (this.ActionDownEvent != null)
		{
			this.ActionDownEvent();
		}
	}



	private void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, this.screenPoint.y, this.screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + this.offset;
		gameObject.transform.position = curPosition;

		if(gameObject.transform.name == "blade")
		{
			GameObject rect = GameObject.Find("rect");
			// The blade cuts only while it is strictly inside the rect renderer's bounds on both
			// axes. Leaving the bounds on any side stops the particles.
			if(curPosition.x>rect.GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x<rect.GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y>rect.GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<rect.GetComponent<Renderer>().bounds.max.y)
						{
							// Each drag frame adds 0.003 to the stick alpha and takes 0.002 from
							// rawStick. Starting from alpha 0, it takes about 300 frames to pass
							// 0.9.
							if(GameObject.Find("stick").GetComponent<tk2dSprite>().color.a<0.9)
							{
								if(!GameObject.Find("woodParticle").GetComponent<ParticleSystem>().isPlaying)
								{
									GameObject.Find("woodParticle").GetComponent<ParticleSystem>().Play();
								}
								GameObject.Find("stick").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("stick").GetComponent<tk2dSprite>().color.a+0.003f);
								GameObject.Find("rawStick").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("rawStick").GetComponent<tk2dSprite>().color.a-0.002f);
							}
							else if(GameObject.Find("stick").GetComponent<tk2dSprite>().color.a>0.9)
							{
								// Past 0.9, stick snaps to fully opaque and rawStick to fully
								// clear, and then MakeStick.moveBlade is called.
								GameObject.Find("woodParticle").GetComponent<ParticleSystem>().Stop();
								GameObject.Find("stick").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
								GameObject.Find("rawStick").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
								GameObject.Find("MakeStick").GetComponent<MakeStick>().moveBlade();
							}
						}
						else
						{
							GameObject.Find("woodParticle").GetComponent<ParticleSystem>().Stop();
						}
					}
					else
					{
						GameObject.Find("woodParticle").GetComponent<ParticleSystem>().Stop();
					}
				}
				else
				{
					GameObject.Find("woodParticle").GetComponent<ParticleSystem>().Stop();
				}
			}
			else
			{
				GameObject.Find("woodParticle").GetComponent<ParticleSystem>().Stop();
			}
		}
	

		if (this.ActionMoveEvent != null)
		{
			this.ActionMoveEvent();
		}
	}
	
	private void OnMouseUp()
	{
		Cursor.visible=true;	
		gameObject.transform.position= setPosOnUP;

		if(gameObject.transform.name=="blade")
		{
			gameObject.transform.localScale=new Vector2(1,1);
			GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			iTween.Resume(gameObject);
			GameObject.Find("woodParticle").GetComponent<ParticleSystem>().Stop();
			gameObject.GetComponent<Renderer>().sortingOrder = 2;
		}

		
		if (this.ActionUpEvent != null)
		{
			this.ActionUpEvent();
		}
	}
}
