/*
 * Lets the player drag a part with the pointer and drop it onto a target area, with parts and
 * targets chosen by the loaded scene's build index. OnMouseDown stores the grab offset and the
 * starting position, pauses the part's iTween animation, raises its sorting order and shows a
 * matching indicator sprite. OnMouseDrag moves the part. When the part is inside the "rectN"
 * target that fits it, OnMouseDrag removes this component and calls a method on the scene's
 * controller. OnMouseUp runs only while the component still exists. It snaps the part back and
 * undoes the press changes. Each handler ends by raising its own event.
 */
using UnityEngine;
using System;

/// <summary>
/// Unity's OnMouse callbacks need a collider on the object, so this makes Unity add a BoxCollider2D
/// whenever this component is added.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]

public class Drag : MonoBehaviour {
	public GameObject Rect1;
	
	/// <summary>
	/// Nothing in this class assigns this field, so its z stays at the default of zero. Both
	/// ScreenToWorldPoint calls use that same depth, and the depth part cancels out through offset,
	/// as the example at the drag step shows.
	/// </summary>
	Vector3 screenPoint;
	/// <summary>
	/// Holds the object's position minus the pointer's world point at the moment of the press.
	/// Adding it back while dragging keeps the same spot of the sprite under the pointer, so the
	/// object does not jump to centre itself on the pointer.
	/// </summary>
	Vector3 offset;

	/// <summary>
	/// Static, so every Drag instance in the scene shares this one value. Each press overwrites it
	/// with the pressed object's position, and OnMouseUp moves the released object back there.
	/// </summary>
	public static Vector2 setPosOnUP;

    #region Events
	
    /// <summary>
    /// Raised as the last step of OnMouseDown, after all level-specific changes. It is null while
    /// no handler is subscribed.
    /// </summary>
    public event Action ActionDownEvent;
    /// <summary>
    /// Raised at the end of every OnMouseDrag call, including the frame in which the part is
    /// dropped on its target.
    /// </summary>
    public event Action ActionMoveEvent;
    /// <summary>
    /// Raised at the end of OnMouseUp. It never fires for a part that was dropped successfully,
    /// because that part's Drag component is destroyed before release.
    /// </summary>
    public event Action ActionUpEvent;

    #endregion

	 /// <summary>
	 /// Unity calls this when a press starts over this object's collider. It stores the gesture
	 /// state and plays the pick sound. Then it applies the per-level highlight: pause the tween,
	 /// set scale to 1, put the part in front and show its indicator. The level blocks and the name
	 /// checks inside them are independent ifs with no else. An object matching none of them still
	 /// gets the sound, the stored state and the event.
	 /// </summary>
	 void OnMouseDown()
    {
        // Example: the object sits at (2, 1, 0) and the pointer converts to (1.5, 0.5, -10). The
        // offset is then (0.5, 0.5, 10). The z part of the offset restores the object's own depth
        // when OnMouseDrag adds it back.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)) ;
		// Taken before anything moves the object. OnMouseUp restores this position when the part
		// is released anywhere other than its target.
		setPosOnUP = gameObject.transform.position;

		// GameObject.Find returns null when no active object has this name. A scene without an
		// active "pick" object with an AudioSource therefore throws here, and every later step of
		// the press is skipped.
		GameObject.Find ("pick").GetComponent<AudioSource>().Play();
		// Disables multi-touch input from this press onward, so touch input reports a single
		// touch.
		Input.multiTouchEnabled = false;

		// Application.loadedLevel is the build index of the loaded scene. Each numbered block
		// lists the parts of that scene and the indicator each one lights up.
		if(Application.loadedLevel == 2)
		{
			// Matched by object name, while the next check matches by tag. An object named "log"
			// that also carries the "logpiece" tag would run both blocks and light both ind1 and
			// ind3.
			if(gameObject.transform.name == "log")
			{
				// Pausing the object's iTween animations stops a running tween from moving or
				// scaling the part while the pointer controls it. OnMouseUp resumes them.
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				// Order 11 draws the held part over the other sprites. OnMouseUp and a successful
				// drop each set their own order afterwards.
				gameObject.GetComponent<Renderer>().sortingOrder = 11;
				// Alpha 1 makes the indicator visible. A successful drop or OnMouseUp sets alpha
				// back to 0, so the indicator only shows while a part is held.
				GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}
			// Matching by tag lets any number of cut pieces share this block. In this scene they
			// all light ind3 and later target rect2.
			if(gameObject.transform.tag == "logpiece")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 11;
				GameObject.Find ("ind3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}

		}
		// In this scene the log pieces use ind1 and target rect1, unlike scene 2, where they use
		// ind3 and rect2.
		if(Application.loadedLevel == 3)
		{
			if(gameObject.transform.tag == "logpiece")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 11;
				GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}
		}

		// Scenes 5, 9, 10 and 11 use order 10 for the held part, where scenes 2 and 3 use 11.
		if(Application.loadedLevel == 5)
		{
			if(gameObject.transform.name == "plank")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}
		}
		// Only the object named "sheet" reacts in this scene. Its target is rect1.
		if(Application.loadedLevel == 9)
		{
			if(gameObject.transform.name == "sheet")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}
		}

		// In this scene each part's indicator number matches the rect it must reach in
		// OnMouseDrag. For example, tableSide uses ind3 and rect3, and coverFront uses ind8 and
		// rect8.
		if(Application.loadedLevel == 10)
		{
			if(gameObject.transform.name == "leg1")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}
			if(gameObject.transform.name == "leg2")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}


			if(gameObject.transform.name == "tableSide")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}
			if(gameObject.transform.name == "design")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind4").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}


			// legBase1 and legBase2 share ind1 and rect1 with leg1. The same indicator therefore
			// lights for any of the three.
			if(gameObject.transform.name == "legBase1" || gameObject.transform.name == "legBase2")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}
			// legBase3 has its own indicator and target, ind5 and rect5, while the other leg bases
			// share those of the legs.
			if(gameObject.transform.name == "legBase3")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind5").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}
			// legBase4 and legBase5 share ind2 and rect2 with leg2.
			if(gameObject.transform.name == "legBase4" || gameObject.transform.name == "legBase5")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}



			if(gameObject.transform.name == "coverRight")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind6").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}
			if(gameObject.transform.name == "coverLeft")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind7").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}
			if(gameObject.transform.name == "coverFront")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind8").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}


			// ballPocket and balls both use ind9, and both are dropped on rect9.
			if(gameObject.transform.name == "ballPocket")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind9").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}
			if(gameObject.transform.name == "balls")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind9").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}
		}
		// centerPlank, topFabric and topFrame all light ind1 and all target rect1. The hole pieces
		// use ind2 to ind7 with rect2 to rect7, ballFrame and balls share ind8 and rect8, and
		// whiteBall uses ind9 and rect9.
		if(Application.loadedLevel == 11)
		{
			if(gameObject.transform.name == "centerPlank")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}
			if(gameObject.transform.name == "topFabric")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}
			if(gameObject.transform.name == "topFrame")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}


			if(gameObject.transform.name == "holeTopRight")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}
			if(gameObject.transform.name == "holeTopCenter")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}
			if(gameObject.transform.name == "holeTopLeft")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind4").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}
			if(gameObject.transform.name == "holeLowerRight")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind5").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}
			if(gameObject.transform.name == "holeLowerCenter")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind6").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}
			if(gameObject.transform.name == "holeLowerLeft")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind7").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}



			if(gameObject.transform.name == "ballFrame")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind8").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}
			if(gameObject.transform.name == "balls")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind8").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}
			if(gameObject.transform.name == "whiteBall")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind9").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);//indicator scene1_script
			}
		}

        // An event with no subscribers is null, and invoking it would throw a
        // NullReferenceException. The check skips the call in that case.
        if (ActionDownEvent != null)
        {

            ActionDownEvent();
        }
    }

    /// <summary>
    /// Unity calls this on every frame while the press that started on this object is held. The
    /// object follows the pointer first. Then every target rectangle for the current scene is
    /// tested against the new position, whichever part is being dragged. A part that lands inside
    /// its target is locked in place by destroying this component. Its indicator is hidden and the
    /// scene's controller is told through a named method.
    /// </summary>
    void OnMouseDrag()
    {
        // Uses the same zero depth as OnMouseDown, so the conversion matches the one that produced
        // offset.
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);


        // Continuing the press example: if the pointer now converts to (3, 2, -10), the new
        // position is (3, 2, -10) + (0.5, 0.5, 10) = (3.5, 2.5, 0). The part keeps its z and its
        // grab point.
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // The move happens before the target tests, so they check the position the part has just
        // taken.
        gameObject.transform.position = curPosition;


		// The four nested ifs form a strict point-in-box test of the part's position against
		// rect1's renderer bounds, on x and y only. With bounds from (-1, -1) to (1, 1), position
		// (0.5, 0.2) passes, but (1, 0) fails because the comparisons are strict. The test uses
		// the part's pivot position, not the pointer.
		if(Application.loadedLevel == 2)
		{
			//rect1
			if(curPosition.x>GameObject.Find ("rect1").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x<GameObject.Find ("rect1").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y>GameObject.Find ("rect1").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find ("rect1").GetComponent<Renderer>().bounds.max.y)
						{
							// Reached only when the "log" is inside rect1. Any other part over
							// rect1 just keeps following the pointer.
							if(gameObject.transform.name == "log")
							{
								// Destroy takes effect at the end of the frame, so the rest of
								// this call still runs. After that the component is gone, and
								// OnMouseDrag and OnMouseUp no longer run for it. The part
								// therefore stays where it was dropped instead of snapping back to
								// setPosOnUP, and the drop sound does not play.
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								// The controller is found by object name each time. A scene
								// without an active "LogCutting" object carrying that component
								// throws here, after the component and indicator have already been
								// handled.
								GameObject.Find ("LogCutting").GetComponent<LogCutting>().log();
							}
						}
					}
				}
			}//rect1

			//rect2
			if(curPosition.x>GameObject.Find ("rect2").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x<GameObject.Find ("rect2").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y>GameObject.Find ("rect2").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find ("rect2").GetComponent<Renderer>().bounds.max.y)
						{
							// Every object tagged "logpiece" that lands in rect2 calls logPiece
							// once. After that, its own Drag component is gone, so it cannot call
							// it again.
							if(gameObject.transform.tag == "logpiece")
							{
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("LogCutting").GetComponent<LogCutting>().logPiece();
							}
						}
					}
				}
			}//rect2
		}
		// In this scene only tagged log pieces are checked, and rect1 leads to the PaintWood
		// controller's plank method.
		if(Application.loadedLevel == 3)
		{
			//rect1
			if(curPosition.x>GameObject.Find ("rect1").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x<GameObject.Find ("rect1").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y>GameObject.Find ("rect1").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find ("rect1").GetComponent<Renderer>().bounds.max.y)
						{
							if(gameObject.transform.tag == "logpiece")
							{
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("PaintWood").GetComponent<PaintWood>().plank();
							}
						}
					}
				}
			}//rect1
		}
		// This scene sets order 1 on the drop itself, because OnMouseUp, which would otherwise set
		// the resting order, will not run for this component again.
		if(Application.loadedLevel == 5)
		{
			//rect1
			if(curPosition.x>GameObject.Find ("rect1").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x<GameObject.Find ("rect1").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y>GameObject.Find ("rect1").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find ("rect1").GetComponent<Renderer>().bounds.max.y)
						{
							if(gameObject.transform.name == "plank")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 1;
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								// The GameObject named "MoldCuestick" must carry a MoldCueStick
								// component for this call to succeed.
								GameObject.Find ("MoldCuestick").GetComponent<MoldCueStick>().plank();
							}
						}
					}
				}
			}//rect1
		}
		// Same pattern as scene 5, with the sheet, rect1 and the MakeFrame controller.
		if(Application.loadedLevel == 9)
		{
			//rect1
			if(curPosition.x>GameObject.Find ("rect1").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x<GameObject.Find ("rect1").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y>GameObject.Find ("rect1").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find ("rect1").GetComponent<Renderer>().bounds.max.y)
						{
							if(gameObject.transform.name == "sheet")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 1;
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("MakeFrame").GetComponent<MakeFrame>().sheet();
							}
						}
					}
				}
			}//rect1
		}

		// All nine rectangles, rect1 to rect9, are looked up by name on every drag frame in this
		// scene. Each one must be an active object with a Renderer, or the drag throws at the
		// first missing one. The orders set on a drop stack the placed parts: leg bases at 1,
		// legs, side, design and pocket at 3, covers and balls at 4.
		if(Application.loadedLevel == 10)
		{
			//rect1
			if(curPosition.x>GameObject.Find ("rect1").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x<GameObject.Find ("rect1").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y>GameObject.Find ("rect1").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find ("rect1").GetComponent<Renderer>().bounds.max.y)
						{
							// leg1 is placed at order 3, above the leg bases, which rect1 also
							// accepts at order 1.
							if(gameObject.transform.name == "leg1")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 3;
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("BuildTable").GetComponent<BuildTable>().leg1();
							}
							// Three drop spots call legsBase: legBase1 and legBase2 here, legBase4
							// and legBase5 on rect2, and legBase3 on rect5. Because each base can
							// be dropped once before losing its Drag component, legsBase is called
							// up to five times in one scene.
							if(gameObject.transform.name == "legBase1" || gameObject.transform.name == "legBase2")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 1;
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("BuildTable").GetComponent<BuildTable>().legsBase();
							}
						}
					}
				}
			}//rect1

			//rect2
			if(curPosition.x>GameObject.Find ("rect2").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x<GameObject.Find ("rect2").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y>GameObject.Find ("rect2").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find ("rect2").GetComponent<Renderer>().bounds.max.y)
						{
							if(gameObject.transform.name == "leg2")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 3;
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("BuildTable").GetComponent<BuildTable>().leg2();
							}
							// These two bases reuse ind2 and rect2 with leg2, but reach legsBase
							// instead of leg2.
							if(gameObject.transform.name == "legBase4" || gameObject.transform.name == "legBase5")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 1;
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("BuildTable").GetComponent<BuildTable>().legsBase();
							}
						}
					}
				}
			}//rect2

			//rect3
			if(curPosition.x>GameObject.Find ("rect3").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x<GameObject.Find ("rect3").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y>GameObject.Find ("rect3").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find ("rect3").GetComponent<Renderer>().bounds.max.y)
						{
							// Only tableSide is accepted on rect3. Its drop hides ind3, which
							// OnMouseDown lit for the same part.
							if(gameObject.transform.name == "tableSide")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 3;
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("BuildTable").GetComponent<BuildTable>().tableSide();
							}
						}
					}
				}
			}//rect3

			//rect4
			if(curPosition.x>GameObject.Find ("rect4").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x<GameObject.Find ("rect4").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y>GameObject.Find ("rect4").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find ("rect4").GetComponent<Renderer>().bounds.max.y)
						{
							if(gameObject.transform.name == "design")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 3;
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind4").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("BuildTable").GetComponent<BuildTable>().design();
							}
						}
					}
				}
			}//rect4

			//rect5
			if(curPosition.x>GameObject.Find ("rect5").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x<GameObject.Find ("rect5").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y>GameObject.Find ("rect5").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find ("rect5").GetComponent<Renderer>().bounds.max.y)
						{
							if(gameObject.transform.name == "legBase3")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 1;
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind5").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("BuildTable").GetComponent<BuildTable>().legsBase();
							}
						}
					}
				}
			}//rect5

			//rect6
			if(curPosition.x>GameObject.Find ("rect6").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x<GameObject.Find ("rect6").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y>GameObject.Find ("rect6").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find ("rect6").GetComponent<Renderer>().bounds.max.y)
						{
							// The three covers each have their own target (rect6, rect7, rect8)
							// and their own controller method. All of them rest at order 4, above
							// the legs and side.
							if(gameObject.transform.name == "coverRight")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 4;
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind6").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("BuildTable").GetComponent<BuildTable>().coverRight();
							}
						}
					}
				}
			}//rect6

			//rect7
			if(curPosition.x>GameObject.Find ("rect7").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x<GameObject.Find ("rect7").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y>GameObject.Find ("rect7").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find ("rect7").GetComponent<Renderer>().bounds.max.y)
						{
							if(gameObject.transform.name == "coverLeft")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 4;
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind7").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("BuildTable").GetComponent<BuildTable>().coverLeft();
							}
						}
					}
				}
			}//rect7

			//rect8
			if(curPosition.x>GameObject.Find ("rect8").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x<GameObject.Find ("rect8").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y>GameObject.Find ("rect8").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find ("rect8").GetComponent<Renderer>().bounds.max.y)
						{
							if(gameObject.transform.name == "coverFront")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 4;
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind8").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("BuildTable").GetComponent<BuildTable>().coverFront();
							}
						}
					}
				}
			}//rect8

			//rect9
			if(curPosition.x>GameObject.Find ("rect9").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x<GameObject.Find ("rect9").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y>GameObject.Find ("rect9").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find ("rect9").GetComponent<Renderer>().bounds.max.y)
						{
							// ballPocket and balls can both land on rect9. balls gets order 4, so
							// it draws over the pocket at order 3.
							if(gameObject.transform.name == "ballPocket")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 3;
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind9").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("BuildTable").GetComponent<BuildTable>().ballPocket();
							}
							if(gameObject.transform.name == "balls")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 4;
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind9").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("BuildTable").GetComponent<BuildTable>().balls();
							}
						}
					}
				}
			}//rect9
		}
		 
		// Scene 11 repeats the nine-rectangle layout for the table top, with the BuildTableTop
		// controller. Here too all of rect1 to rect9 must exist for any drag.
		if(Application.loadedLevel == 11)
		{
			//rect1
			if(curPosition.x>GameObject.Find ("rect1").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x<GameObject.Find ("rect1").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y>GameObject.Find ("rect1").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find ("rect1").GetComponent<Renderer>().bounds.max.y)
						{
							// The three rect1 parts stack by order: centerPlank at 1, topFabric at
							// 3, topFrame at 4. Each one also loses its BoxCollider2D, so it no
							// longer receives OnMouse callbacks or blocks pointer hits aimed at
							// the parts layered over it.
							if(gameObject.transform.name == "centerPlank")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 1;
								Destroy (gameObject.GetComponent<Drag>());
								Destroy (gameObject.GetComponent<BoxCollider2D>());
								GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("BuildTableTop").GetComponent<BuildTableTop>().centerPlank();
							}
							if(gameObject.transform.name == "topFabric")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 3;
								Destroy (gameObject.GetComponent<Drag>());
								Destroy (gameObject.GetComponent<BoxCollider2D>());
								GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("BuildTableTop").GetComponent<BuildTableTop>().topFabric();
							}
							if(gameObject.transform.name == "topFrame")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 4;
								Destroy (gameObject.GetComponent<Drag>());
								Destroy (gameObject.GetComponent<BoxCollider2D>());
								GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("BuildTableTop").GetComponent<BuildTableTop>().topFrame();
							}
						}
					}
				}
			}//rect1

			//rect2
			if(curPosition.x>GameObject.Find ("rect2").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x<GameObject.Find ("rect2").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y>GameObject.Find ("rect2").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find ("rect2").GetComponent<Renderer>().bounds.max.y)
						{
							// Each hole piece targets its own rect and rests at order 5, above the
							// frame and fabric stack. Unlike the rect1 parts, the hole pieces keep
							// their collider.
							if(gameObject.transform.name == "holeTopRight")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 5;
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("BuildTableTop").GetComponent<BuildTableTop>().holeTopRight();
							}
						}
					}
				}
			}//rect2

			//rect3
			if(curPosition.x>GameObject.Find ("rect3").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x<GameObject.Find ("rect3").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y>GameObject.Find ("rect3").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find ("rect3").GetComponent<Renderer>().bounds.max.y)
						{
							if(gameObject.transform.name == "holeTopCenter")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 5;
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("BuildTableTop").GetComponent<BuildTableTop>().holeTopCenter();
							}
						}
					}
				}
			}//rect3

			//rect4
			if(curPosition.x>GameObject.Find ("rect4").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x<GameObject.Find ("rect4").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y>GameObject.Find ("rect4").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find ("rect4").GetComponent<Renderer>().bounds.max.y)
						{
							if(gameObject.transform.name == "holeTopLeft")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 5;
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind4").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("BuildTableTop").GetComponent<BuildTableTop>().holeTopLeft();
							}
						}
					}
				}
			}//rect4

			//rect5
			if(curPosition.x>GameObject.Find ("rect5").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x<GameObject.Find ("rect5").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y>GameObject.Find ("rect5").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find ("rect5").GetComponent<Renderer>().bounds.max.y)
						{
							if(gameObject.transform.name == "holeLowerRight")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 5;
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind5").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("BuildTableTop").GetComponent<BuildTableTop>().holeLowerRight();
							}
						}
					}
				}
			}//rect5

			//rect6
			if(curPosition.x>GameObject.Find ("rect6").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x<GameObject.Find ("rect6").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y>GameObject.Find ("rect6").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find ("rect6").GetComponent<Renderer>().bounds.max.y)
						{
							if(gameObject.transform.name == "holeLowerCenter")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 5;
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind6").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("BuildTableTop").GetComponent<BuildTableTop>().holeLowerCenter();
							}
						}
					}
				}
			}//rect6

			//rect7
			if(curPosition.x>GameObject.Find ("rect7").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x<GameObject.Find ("rect7").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y>GameObject.Find ("rect7").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find ("rect7").GetComponent<Renderer>().bounds.max.y)
						{
							if(gameObject.transform.name == "holeLowerLeft")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 5;
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind7").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("BuildTableTop").GetComponent<BuildTableTop>().holeLowerLeft();
							}
						}
					}
				}
			}//rect7

			//rect8
			if(curPosition.x>GameObject.Find ("rect8").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x<GameObject.Find ("rect8").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y>GameObject.Find ("rect8").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find ("rect8").GetComponent<Renderer>().bounds.max.y)
						{
							if(gameObject.transform.name == "ballFrame")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 5;
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind8").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("BuildTableTop").GetComponent<BuildTableTop>().ballFrame();
							}
							// balls shares rect8 and ind8 with ballFrame, but rests at order 6 so
							// it draws over the frame at 5.
							if(gameObject.transform.name == "balls")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 6;
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind8").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("BuildTableTop").GetComponent<BuildTableTop>().balls();
							}
						}
					}
				}
			}//rect8

			//rect9
			if(curPosition.x>GameObject.Find ("rect9").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x<GameObject.Find ("rect9").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y>GameObject.Find ("rect9").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find ("rect9").GetComponent<Renderer>().bounds.max.y)
						{
							// whiteBall is the only part accepted on rect9 in this scene.
							if(gameObject.transform.name == "whiteBall")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 5;
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("ind9").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
								GameObject.Find ("BuildTableTop").GetComponent<BuildTableTop>().whiteBall();
							}
						}
					}
				}
			}//rect9
		}
        // Fires on every drag frame after the target tests, including the frame in which a drop
        // destroys this component.
        if (ActionMoveEvent != null)
        {

            ActionMoveEvent();
        }
    }

    /// <summary>
    /// Unity calls this when the press that began on this object ends. It runs only if no drop
    /// happened, since a drop destroys this component first. It returns the part to where it was
    /// pressed, plays the drop sound, resumes its tween, sets its resting order and hides its
    /// indicator.
    /// </summary>
    void OnMouseUp()
    {
        // Makes the system cursor visible again, whatever its state was while dragging.
        Cursor.visible = true;

        
		// Continuing the example: a part pressed at (2, 1, 0) and released at (3.5, 2.5, 0)
		// outside its target returns to (2, 1, 0). Because the field is static, this relies on the
		// last press having been on this same object.
		gameObject.transform.position = setPosOnUP;

		// Like "pick" in OnMouseDown, this requires an active object named "drop" with an
		// AudioSource, or the release throws before the level handling.
		GameObject.Find ("drop").GetComponent<AudioSource>().Play();

		// The log goes back to order 11, the same as while held, while log pieces drop to order 2.
		if(Application.loadedLevel == 2)
		{
			if(gameObject.transform.name == "log")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 11;
				GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}
			if(gameObject.transform.tag == "logpiece")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 2;
				GameObject.Find ("ind3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}
		}

		if(Application.loadedLevel == 3)
		{
			if(gameObject.transform.tag == "logpiece")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 2;
				GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}
		}


		// Scenes 5 and 9 do not reset scale on release. OnMouseDown already set it to 1 at the
		// start of the gesture.
		if(Application.loadedLevel == 5)
		{
			if(gameObject.transform.name == "plank")
			{
				iTween.Resume(gameObject);
				gameObject.GetComponent<Renderer>().sortingOrder = 1;
				GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}
		}
		if(Application.loadedLevel == 9)
		{
			if(gameObject.transform.name == "sheet")
			{
				iTween.Resume(gameObject);
				gameObject.GetComponent<Renderer>().sortingOrder = 1;
				GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}
		}

		// Legs, side, design, covers, pocket and balls rest at order 1 after a failed drop. The
		// leg bases stay at 10, the same order used while held.
		if(Application.loadedLevel == 10)
		{
			if(gameObject.transform.name == "leg1")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 1;
				GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}
			if(gameObject.transform.name == "leg2")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 1;
				GameObject.Find ("ind2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}


			if(gameObject.transform.name == "tableSide")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 1;
				GameObject.Find ("ind3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}
			if(gameObject.transform.name == "design")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 1;
				GameObject.Find ("ind4").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}


			if(gameObject.transform.name == "legBase1" || gameObject.transform.name == "legBase2")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}
			if(gameObject.transform.name == "legBase3")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind5").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}
			if(gameObject.transform.name == "legBase4" || gameObject.transform.name == "legBase5")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}



			if(gameObject.transform.name == "coverRight")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 1;
				GameObject.Find ("ind6").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}
			if(gameObject.transform.name == "coverLeft")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 1;
				GameObject.Find ("ind7").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}
			if(gameObject.transform.name == "coverFront")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 1;
				GameObject.Find ("ind8").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}


			if(gameObject.transform.name == "ballPocket")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 1;
				GameObject.Find ("ind9").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}
			if(gameObject.transform.name == "balls")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 1;
				GameObject.Find ("ind9").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}
		}
		// In this scene every part keeps order 10 after a failed drop, so unplaced parts stay in
		// front of the placed ones, which sit between 1 and 6.
		if(Application.loadedLevel == 11)
		{
			if(gameObject.transform.name == "centerPlank")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}
			if(gameObject.transform.name == "topFabric")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}
			if(gameObject.transform.name == "topFrame")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}


			if(gameObject.transform.name == "holeTopRight")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}
			if(gameObject.transform.name == "holeTopCenter")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}
			if(gameObject.transform.name == "holeTopLeft")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind4").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}
			if(gameObject.transform.name == "holeLowerRight")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind5").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}
			if(gameObject.transform.name == "holeLowerCenter")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind6").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}
			if(gameObject.transform.name == "holeLowerLeft")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind7").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}



			if(gameObject.transform.name == "ballFrame")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind8").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}
			if(gameObject.transform.name == "balls")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind8").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}
			if(gameObject.transform.name == "whiteBall")
			{
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2(1,1);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("ind9").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);//indicator scene1_script
			}
		}
        // Same null check as the other two events.
        if (ActionUpEvent != null)
        {

            ActionUpEvent();
        }
    }
}
