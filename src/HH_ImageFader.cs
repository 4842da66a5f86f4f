/*
 * Fades a UI Image by stepping its alpha in repeated passes until a stop value is crossed.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class HH_ImageFader : MonoBehaviour
{
    [SerializeField] private Image imageToModify;
    [SerializeField] private float interval = 0.1f;
    [SerializeField] private float alphaValueToAdd = 0.01f;
    [SerializeField] private float alphaValueToStop = 1.0f;

    /// <summary>
    /// Each pass adds alphaValueToAdd once, waits interval seconds, then starts the next pass and
    /// stops it at once if the stop value is reached; that new pass is still waiting for end of
    /// frame, so it never changes the color. With alpha 0, step 0.01 and stop 1.0, that is about
    /// 100 passes, roughly 10 seconds at a 0.1 interval.
    /// </summary>
    IEnumerator FadeImgCo()
    {
        yield return new WaitForEndOfFrame();
        Color tmpCol = imageToModify.color;
        tmpCol = new Vector4(tmpCol.r, tmpCol.g, tmpCol.b, tmpCol.a + alphaValueToAdd);
        imageToModify.color = tmpCol;
        
        yield return new WaitForSeconds(interval);

        Coroutine nextFade = StartCoroutine(FadeImgCo());

        if (alphaValueToAdd > 0)
        {
            if (alphaValueToStop <= imageToModify.color.a)
                StopCoroutine(nextFade);
        }
        else if (0 > alphaValueToAdd)
        {
            if (imageToModify.color.a <= alphaValueToStop)
                StopCoroutine(nextFade);
        }
    }
    
    public void FadeInOutImage()
    {
        StartCoroutine(FadeImgCo());
    }

    public void ChangeAlphaValueToAdd(float newValToAdd)
    {
        alphaValueToAdd = newValToAdd;
    }
    
    public void ChangeAlphaValueToStop(float newValToStop)
    {
        alphaValueToStop = newValToStop;
    }
    
    public void ChangeAlphaValue(float newAlphaVal)
    {
        imageToModify.color = new Vector4(imageToModify.color.r, imageToModify.color.g, imageToModify.color.b, newAlphaVal);
    }
}
