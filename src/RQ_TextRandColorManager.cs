/*
 * Recolours the inherited Text with a random RGB colour at each interval, keeping its alpha.
 */
using UnityEngine;

public class RQ_TextRandColorManager : HH_TextManager
{
    [SerializeField]
    private float randColorChangeInterval = 0.2f;

    private float elapsedTimeForRandColorChange;

    private void OnEnable()
    {
        // Resetting on enable makes the first change come one full interval after the object
        // appears.
        elapsedTimeForRandColorChange = 0f;
    }

    // Update is called once per frame
    void Update()
    {
        elapsedTimeForRandColorChange += Time.deltaTime;
        if(elapsedTimeForRandColorChange >= randColorChangeInterval)
        {
            elapsedTimeForRandColorChange = 0f;
            textToBeChanged.color = new Color(Random.Range(0f, 1f), Random.Range(0f, 1f),Random.Range(0f, 1f), textToBeChanged.color.a);
        }
    }
}
