/*
 * Shows progress toward a level target: setTargetIconAndText picks the icon, optional side-target
 * image and total, and resets the bar and counter text. Each later addToTarget call passes the
 * running count, tweens the fill bar to count over total and pulses the icon.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class TargetedScript : MonoBehaviour
{
    [Header("Managers")]
  

    [Header("UI Stuff")]
    public Text targetTotalText;
    public Text targetCurrentText;
    public Image targetedIcon;
    public Image sideTargetImage;

    public Sprite[] targetIconSprite;

    public Sprite[] sideTargetSprites;

    public Image fillBar;

    [Header("Variables")]
    public int iconNumberActive;
    /// <summary>
    /// Kept as float so amount / totalTargetSet divides in floating point instead of truncating to
    /// 0.
    /// </summary>
    public float totalTargetSet;
    public float difference;
    public int targetCurrent;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void setTargetIconAndText(int iconNumber,int totalTarget,int sideTarget) {
        totalTargetSet = totalTarget;
        iconNumberActive = iconNumber;
        // A sideTarget of 0 means none; any other value indexes sideTargetSprites and is appended
        // to the tutorial ID.
        if (sideTarget != 0)
        {
            Tutorial.instance.sendIDForTutorial(GameConstants.sideTargetTutorial + sideTarget.ToString());
            sideTargetImage.sprite = sideTargetSprites[sideTarget];
            sideTargetImage.enabled = true;
        } else {
            sideTargetImage.enabled = false;
        }
        // Only the sprite at iconNumber is applied; an out-of-range number leaves the previous
        // sprite in place.
        for (int i = 0; i < targetIconSprite.Length;i++) {
            if (i == iconNumber){
                targetedIcon.sprite = targetIconSprite[i];
            }
        }
        targetedIcon.SetNativeSize();
        fillBar.fillAmount = 0;
        targetTotalText.text = "/"+totalTarget.ToString();
        targetCurrentText.text = "0";
    }


    public void addToTarget(int amount) {
        // amount is the running total, not an increment: 3 of 10 tweens the bar to 0.3 over 0.2
        // seconds.
        difference = amount / totalTargetSet;
        fillBar.DOFillAmount(difference,0.2f);
        // Scales the icon to 1.2 over 0.1 seconds, then back to 1 in the completion callback.
        targetedIcon.transform.DOScale(new Vector3(1.2f,1.2f,1.2f), 0.1f).OnComplete(() => {
            targetedIcon.transform.DOScale(Vector3.one,0.1f);
        });
        targetCurrent = amount;
        targetCurrentText.text = targetCurrent.ToString();
    }
}
