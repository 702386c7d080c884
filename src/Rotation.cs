using UnityEngine;

public class Rotation : MonoBehaviour
{
	
	// Use this for initialization
	void Start () 
	{
		gameObject.transform.Rotate( new Vector3(0,0,5));
		// Starts after a 5 degree tilt, then spins linearly to z -15000 at 20 degrees per second,
		// which takes about 750 s.
		iTween.RotateTo( gameObject, iTween.Hash("z",-15000f,"speed",20.0f,"easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
}
