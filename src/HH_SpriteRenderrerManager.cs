using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds a SpriteRenderer reference but does nothing with it yet.
/// </summary>
public class HH_SpriteRenderrerManager : MonoBehaviour
{
    [SerializeField] private SpriteRenderer spriteRenderer;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
