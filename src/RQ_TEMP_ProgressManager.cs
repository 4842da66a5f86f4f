using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// Shows clearance progress as the share of colour-block children that have been deactivated, and
/// fires an event once all of them are gone.
/// </summary>
public class RQ_TEMP_ProgressManager : MonoBehaviour
{
    [SerializeField]
    private GameObject parentOfBlocks;
    private RQ_RandColorGOMaterialManager[] blocks;
    private float numOfActiveChildren = 0;
    [SerializeField]
    private Text progressText;
    [SerializeField]
    private UnityEvent methodsOnCleared;

    private void OnEnable()
    {
        // Without includeInactive, only blocks active at enable time are collected, so blocks
        // already hidden then count neither way.
        blocks = parentOfBlocks.GetComponentsInChildren<RQ_RandColorGOMaterialManager>();
    }

    // Update is called once per frame
    void Update()
    {
        numOfActiveChildren = 0;

        foreach(RQ_RandColorGOMaterialManager block in blocks)
        {
            if(block.gameObject.activeSelf)
            {
                numOfActiveChildren++;
            }
        }

        // The float count keeps the division fractional: 10 blocks with 4 active gives (10 - 4) /
        // 10 * 100 = 60, shown as "60%".
        float progress = ((blocks.Length - numOfActiveChildren) / blocks.Length) * 100;

        if(100f <= progress)
        {
            progressText.text = "COMPLETE!";
            methodsOnCleared.Invoke();
        }
        else
        {
            progressText.text = progress.ToString() + "%";
        }
    }
}
