using UnityEngine;

/// <summary>
/// Keeps this object across scene loads and copies the name keys from TouchImputsPlayers each
/// frame.
/// </summary>
public class DontDestroyOnLoad : MonoBehaviour {

	public string copyYellowName;
	public string copyRedName;

	private TouchImputsPlayers take;

	private void Awake() {

		DontDestroyOnLoad (transform.gameObject);

	}

	// Use this for initialization
	void Start () {
	
		take = FindObjectOfType (typeof (TouchImputsPlayers)) as TouchImputsPlayers;
		
		copyYellowName = PlayerPrefs.GetString(copyYellowName);


	}
	
	// Update is called once per frame
	void Update () {

		// take is found again once a scene load has destroyed it; a screen without one copies
		// nothing.
		if (take == null)
			take = FindObjectOfType (typeof (TouchImputsPlayers)) as TouchImputsPlayers;
		if (take != null) {
			copyYellowName = take.yellowName;
			copyRedName = take.redName;
		}
	
	}
}
