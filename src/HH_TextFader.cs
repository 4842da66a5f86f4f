/*
 * Fades a Text on this object in or out over time. StartFadeOut and StartFadeIn each set one flag
 * and clear the other, and Update applies the active fade every frame. The Text is looked up
 * lazily from the same object, and its alpha can also be set or nudged directly.
 */
using UnityEngine;
using UnityEngine.UI;

public class HH_TextFader : MonoBehaviour
{
    [SerializeField] private float fadeTime = 2f;
    private Text txt;
    private float elapsedTime;
    private bool isFadingOut;
    private bool isFadingIn;

    void OnEnable()
    {
        isFadingOut = false;
        elapsedTime = 0f;

        if (null == txt)
        {
            GetTxt();
        }
    }


    void Update()
    {
        FadeOutText();
    }

    public void StartFadeOut()
    {
        isFadingIn = false;
        isFadingOut = true;
    }

    private void FadeOutText()
    {
        // Alpha stays within 0 to 1; the flags stay set until the other fade starts.
        if (isFadingOut)
        {
            if (null == txt)
            {
                GetTxt();
            }

            // Alpha drops by deltaTime/fadeTime each frame, so with fadeTime 2 a full fade from 1
            // to 0 takes two seconds. A fadeTime of 0 gives an infinite step, which the clamp
            // turns into an instant fade.
            txt.color = new Color(txt.color.r, txt.color.g, txt.color.b, Mathf.Clamp(txt.color.a - (Time.deltaTime / fadeTime), 0f, 1f));
        }

        else if(isFadingIn)
        {
            if (null == txt)
            {
                GetTxt();
            }

            txt.color = new Color(txt.color.r, txt.color.g, txt.color.b, Mathf.Clamp(txt.color.a + (Time.deltaTime / fadeTime), 0f, 1f));
        }
    }

    public void ModifyTextAlpha(float targetAlpha)
    {
        if (null == txt)
        {
            GetTxt();
        }

        txt.color = new Color(txt.color.r, txt.color.g, txt.color.b, targetAlpha);
    }

    public void AddTextAlpha(float alphaAdded)
    {
        if (null == txt)
        {
            GetTxt();
        }

        // Unlike the fades, this sum is not clamped.
        txt.color = new Color(txt.color.r, txt.color.g, txt.color.b, txt.color.a + alphaAdded);
    }

    private void GetTxt()
    {
        txt = GetComponent<Text>();
    }

    public void StartFadeIn()
    {
        isFadingOut = false;
        isFadingIn = true;
    }
}
