using UnityEngine;

// Wrapper around the Animator so invokers can drive parameters, speed, controller and avatar
public class HH_AnimatorManager : MonoBehaviour
{
    // Defaults to this component's Animator when not assigned
    [Header("if null, animator = this.Animator")]
    [SerializeField]
    private Animator animator;

    // Parameter used by the setters that take no parameter name
    [SerializeField]
    private string paramName;
    [SerializeField]
    private Animation anim;

    // Auto-fill animator if not already wired
    void OnEnable()
    {
        if (null == animator)
        {
            // Only fills when empty, so an Animator assigned elsewhere is kept.
            animator = GetComponent<Animator>();
        }
    }

    // Per-bool helpers for UnityEvent hooks; no generic SetBool needed
    public void SetAnimBoolTrue(string animName)
    {
        animator.SetBool(animName, true);
    }

    public void SetAnimBoolFalse(string animName)
    {
        animator.SetBool(animName, false);
    }

    public void SetAnimFloat(string paramName, float newValue)
    {
        animator.SetFloat(paramName, newValue);
    }

    public void SetAnimFloat(float newValue)
    {
        // Uses the stored paramName, set in the inspector or by ChangeParamToBeModified.
        animator.SetFloat(paramName, newValue);
    }

    public void ChangeParamToBeModified(string paramName)
    {
        this.paramName = paramName;
    }

    // Swap the Animator's controller at runtime
    public void ChangeAnimatorController(RuntimeAnimatorController newAnimController)
    {
        animator.runtimeAnimatorController = newAnimController;
    }

    public void SetAllBool(bool isTrue)
    {
        foreach (AnimatorControllerParameter param in animator.parameters)
        {
            // Every parameter is written as a bool regardless of its type, and each name is
            // logged.
            animator.SetBool(param.name, isTrue);
            Debug.Log("param name" + param.name);
        }
    }

    public void SetOnlyThisBoolTrue(string paramName)
    {
        // Clear first, then set: this order leaves exactly one bool true, while the reverse would
        // clear the new one as well.
        SetAllBool(false);
        animator.SetBool(paramName, true);
    }

    public void SetOnlyThisParamNameTrue()
    {
        SetAllBool(false);
        animator.SetBool(paramName, true);
    }

    public void StopAnimator()
    {
        animator.speed = 0f;
    }

    public void DeactivateAnimator()
    {
        animator.enabled = false;
    }

    public void ChangeAnimSpeed(float newSpeed)
    {
        animator.speed = newSpeed;
    }

    public void ChangeAvatar(Avatar avatar)
    {
        animator.avatar = avatar;
    }
    
}
