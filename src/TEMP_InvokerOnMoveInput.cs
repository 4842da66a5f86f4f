/*
 * Fires the inherited events on each frame where the Starter Assets move input has a negative x
 * and the XNegative option is selected.
 */
using UnityEngine;
using StarterAssets;

public class TEMP_InvokerOnMoveInput : HH_Invoker
{
    [SerializeField]
    private StarterAssetsInputs starterAssetInput;

    private enum MoveInputs
    {
        None,
        XNegative,
        XPositive,
        YNegative,
        YPositive
    }

    [SerializeField]
    private MoveInputs moveinputs;


    void Update()
    {
        if(moveinputs == MoveInputs.XNegative && starterAssetInput.move.x < 0f)
        {
            InvokeMethods();
        }
    }
}
