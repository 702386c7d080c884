/*
 * On start, endlessly bounces the object's x and y scale between their current size and 0.1 larger
 * (for example, 1 to 1.1), with each half-second leg using an elastic ease.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour
{
	// Use this for initialization
	private void Start()
	{
		iTween.ScaleTo(gameObject, iTween.Hash(new object[]
		                                       {
			"x",
			gameObject.transform.localScale.x + 0.1f,
			"y",
			gameObject.transform.localScale.y + 0.1f,
			"time",
			0.5f,
			"easetype",
			iTween.EaseType.easeOutElastic,
			"loopType",
			iTween.LoopType.pingPong
		}));
	}
}
