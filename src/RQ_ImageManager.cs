/*
 * Base for components that work on a UI Image assigned in the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;

public class RQ_ImageManager : MonoBehaviour
{
    [SerializeField]
    protected Image image;
}
