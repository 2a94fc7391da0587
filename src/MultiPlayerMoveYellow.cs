using UnityEngine;

/// <summary>
/// Empty component placeholder for the yellow multiplayer pawn.
/// </summary>
public class MultiPlayerMoveYellow : MonoBehaviour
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
