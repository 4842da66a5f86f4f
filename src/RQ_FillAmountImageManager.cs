/*
 * Animates the fill amount of the inherited UI Image over time, filling it from empty or draining
 * it from its current level, and writes the seconds left to any Text labels. FillOutImage and
 * ExhaustFillAmount only arm a run with its own timer, lead time and flag, and Update advances
 * both runs each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class RQ_FillAmountImageManager : RQ_ImageManager
{
    private float elapsedTimeForFillingImage;
    private float elapsedTimeForExhaustingImage;
    private float leadTimeForFillingImage;
    private float leadTimeForExhaustingImage;
    private bool isFillingOutImage;
    private bool isExhaustingImage;
    [SerializeField]
    private Text[] textsRemainingTime;

    // Update is called once per frame
    void Update()
    {
        // Drain runs before fill, so when both are armed the fill's absolute assignment overrides
        // the drain's subtraction, and the fill's time is what ends up in the labels.
        ExhauseImg();
        FillUpImg();
    }

    public void AddFillAmount(float amountToAdd)
    {
        image.fillAmount += amountToAdd;
    }

    public void FillOutImage(float leadTime)
    {
        elapsedTimeForFillingImage = 0f;
        isFillingOutImage = true;
        leadTimeForFillingImage = leadTime;
    }

    public void ExhaustFillAmount(float leadTime)
    {
        elapsedTimeForExhaustingImage = 0f;
        isExhaustingImage = true;
        leadTimeForExhaustingImage = leadTime;
    }

    private void FillUpImg()
    {
        if(isFillingOutImage)
        {
            elapsedTimeForFillingImage += Time.deltaTime;
            if(elapsedTimeForFillingImage < leadTimeForFillingImage)
            {
                // Sets an absolute level rather than adding to it, e.g. a 2 s lead at 0.5 s
                // elapsed gives 0.25. A lead of 0 or less ends the run on its first frame without
                // ever dividing.
                image.fillAmount = elapsedTimeForFillingImage / leadTimeForFillingImage;
            }
            else if(elapsedTimeForFillingImage >= leadTimeForFillingImage)
            {
                elapsedTimeForFillingImage = 0f;
                isFillingOutImage = false;
            }

            if(null != textsRemainingTime)
            {
                for(int i = 0; i < textsRemainingTime.Length; i++)
                {
                    // The "#.00" format drops the leading zero, so 0.5 seconds left shows as
                    // ".50".
                    textsRemainingTime[i].text = (leadTimeForFillingImage - elapsedTimeForFillingImage).ToString("#.00");
                }
            }
        }
    }

    private void ExhauseImg()
    {
        if(isExhaustingImage)
        {
            elapsedTimeForExhaustingImage += Time.deltaTime;
            if(elapsedTimeForExhaustingImage < leadTimeForExhaustingImage)
            {
                // Subtracts deltaTime/lead each frame from the current level, so a full image
                // reaches about 0 after the lead time.
                image.fillAmount -= (1f / leadTimeForExhaustingImage) * Time.deltaTime;
            }
            else if(elapsedTimeForExhaustingImage >= leadTimeForExhaustingImage)
            {
                elapsedTimeForExhaustingImage = 0f;
                isExhaustingImage = false;
            }

            if(null != textsRemainingTime)
            {
                for(int i = 0; i < textsRemainingTime.Length; i++)
                {
                    textsRemainingTime[i].text = (leadTimeForExhaustingImage - elapsedTimeForExhaustingImage).ToString("#.00");
                }
            }
        }
    }

    public string GetRemainingTimeForFillUp()
    {
        return (leadTimeForFillingImage - elapsedTimeForFillingImage).ToString();
    }

    public string GetRemainingTimeForExhausting()
    {
        return (leadTimeForExhaustingImage - elapsedTimeForExhaustingImage).ToString();
    }
}
