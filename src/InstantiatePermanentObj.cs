using UnityEngine;

/// <summary>
/// Spawns one copy of newPer each time this object starts, so re-entering the scene makes another
/// copy.
/// </summary>
public class InstantiatePermanentObj : MonoBehaviour {

	public GameObject newPer;

	// Use this for initialization
	void Start () {
	
		Instantiate (newPer);

	}
	
	// Update is called once per frame
	void Update () {
	
	}


}
