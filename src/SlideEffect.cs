/*
 * Runs a delayed rotation on its object, then removes itself, tracking completion in the static
 * isSlideEffectDone. The coroutine clears the flag, waits half a second, and tweens the rotation
 * on the given axis key to the given angle. It names rotateDone as the onComplete callback that
 * sets the flag again. After waiting the tween time, it destroys this component.
 */
using System;
using System.Collections;
using UnityEngine;

public class SlideEffect : MonoBehaviour
{
	public static bool isSlideEffectDone = true;

	private float angle;

	private float time;

	private float speed;

	private string axis;

	public SlideEffect(float angle, float time, float speed, string axis)
	{
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}

	private void Start()
	{
	}

	private IEnumerator slideEffect(float angle, float time, float speed, string axis)
	{
		SlideEffect.isSlideEffectDone = false;
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(gameObject, iTween.Hash(new object[]
		                                        {
			axis,
			angle,
			"time",
			time,
			"speed",
			speed,
			"onComplete",
			"rotateDone",
			"onCompleteTarget",
			gameObject
		}));
		yield return new WaitForSeconds(time);
		UnityEngine.Object.Destroy(gameObject.GetComponent<SlideEffect>());
	}

	public static void rotateDone()
	{
		SlideEffect.isSlideEffectDone = true;
	}

	~SlideEffect()
	{
		this.angle = 0f;
		this.speed = 0f;
		this.time = 0f;
		this.axis = null;
	}

	private void Update()
	{
	}
}
