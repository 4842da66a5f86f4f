// Stand-in for the Starter Assets' input holder: move is what the player's stick says.
using UnityEngine;

namespace StarterAssets
{
    public class StarterAssetsInputs : MonoBehaviour
    {
        public Vector2 move;
    }
}
