/*
 * Applies one value to all three axes of the inherited transform's local scale.
 */
using UnityEngine;

public class RQ_ObjScaleSetter : EM_ObjScaleManager
{
    public void SetScale(float newScale)
    {
        trToBeModified.localScale = new Vector3(newScale, newScale, newScale);
    }
}
