/*
 * Holds a GameObject array, an index initialised to zero, and a texture.
 */
using UnityEngine;

public class Swapper : MonoBehaviour {
    public GameObject[] character;
    public int index=0;
    public Texture btn_tex;
}
