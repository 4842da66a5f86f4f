using UnityEngine;

public class HH_PlayerPositionManager : MonoBehaviour
{
    [SerializeField]
    bool isToSetOnAwake;

    //If you have multiple player objects on the scene,
    //You need prepare method with player object name.(to use StartFrom_generalized event)
    [SerializeField]
    GameObject player;

    private void Awake()
    {
        if (true == isToSetOnAwake)
        {
            // Check if "PlayerStartPosition" has been stored on the "PlayerPrefs" beforehand.
            if (true == PlayerPrefs.HasKey("PlayerStartPosition"))
            {
                // Find the position from the stored name of object where the player should spawn on awake.
                player.transform.position = GameObject.Find(PlayerPrefs.GetString("PlayerStartPosition")).transform.position;
                player.transform.rotation = GameObject.Find(PlayerPrefs.GetString("PlayerStartPosition")).transform.rotation;
            }
        }    
    }
}
