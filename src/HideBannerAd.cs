using UnityEngine;
using UnityEngine.Advertisements;

public class HideBannerAd : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Unity calls these when the renderer leaves or enters any camera's view.
	/// </summary>
	void OnBecameInvisible()
	{
		print ("Ascunde reclama");

	}

	void OnBecameVisible()
	{
		
		print ("Se vede bine reclama");
	}
}
