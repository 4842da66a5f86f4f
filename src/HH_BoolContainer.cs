using UnityEngine;
using System;

// Inspector-driven bool container. Each `ConditionInfo` pairs a human-readable tag with an editable bool;
// UnityEvent buttons can wire per-index setters to toggle gameplay gates, animations, or menus.
public class HH_BoolContainer : MonoBehaviour
{
    [Serializable]
    public struct ConditionInfo
    {
        public string conditionName;
        public bool isTrue;
    }

    public ConditionInfo[] Conditions;

    // Index-based setters intended for UnityEvent hooks
    public void ChangeCondition(int itemNum, bool isTrue)
    {
        // itemNum indexes Conditions directly and throws when out of range; no setter reads
        // conditionName.
        Conditions[itemNum].isTrue = isTrue;
    }

    public void ChangeConditionToTrue(int itemNum)
    {
        Conditions[itemNum].isTrue = true;
    }

    public void ChangeConditionToFalse(int itemNum)
    {
        Conditions[itemNum].isTrue = false;
    }


}
