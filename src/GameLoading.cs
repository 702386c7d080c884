using UnityEngine;

public class GameLoading : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The interstitial shows during the 6 s this screen stays up.
		ShowAds.Instance.ShowAdmobInterstitial();

		Invoke("next",6);
	}

	/// <summary>
	/// The ad is set up again for the next visit. The running count then picks the scene: the first
	/// pass opens scene 3, the second opens scene 10.
	/// </summary>
	private void next(){
		ShowAds.Instance.InitializeAdmobInterstitial();
		GameManager.Instance.adCount++;
		
		if(GameManager.Instance.adCount == 1){
			Application.LoadLevel(3);
		}
		
		else if(GameManager.Instance.adCount == 2){
			Application.LoadLevel(10);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
