using UnityEngine;

/// <summary>
/// Empty component placeholder for the red multiplayer pawn.
/// </summary>
public class MultiPlayerMoveRed : MonoBehaviour
{
	// Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
