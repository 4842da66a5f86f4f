using UnityEngine;
using UnityEngine.Events;

public class HH_InvokerOnUpdate : MonoBehaviour
{
    [SerializeField] private UnityEvent methodsOnUpdate;   // methods to run

    // Update is called once per frame
    void Update()
    {
        // Runs on every frame while the component is enabled.
        methodsOnUpdate.Invoke();
    }
}
