/*
 * Tracks a combo streak: each doComboOn call lights one more counter image, adds random bonus
 * coins to comboCoins and restarts a radial fill that drains over timeToIncrease seconds. If the
 * fill empties before the next call, the tween's completion callback clears the streak and resets
 * the duration to comboTimer.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;


public class Combo : MonoBehaviour
{
    [Header("Manager")]
    public UiMAnager uiManager;

    [Header("Other Variables")]
    int comboCounter;
    public float comboTimer;
    float timeToIncrease;
    public int comboCoins;
    bool isOpened = false;
    

    [Header("UI Stuff")]
    public Image animateCircle;
    public Image[] comboCounterImages;

    // Start is called before the first frame update
    void Start()
    {
        timeToIncrease = comboTimer;
    }

    public int doComboOn(int coins) {
        // Killing the running drain tween also drops its reset callback, so the streak lasts as
        // long as calls arrive before the fill empties.
        animateCircle.DOKill();
        if (comboCounter < comboCounterImages.Length) {
            comboCounterImages[comboCounter].enabled = true;
            comboCounter++;
            // Each new step lengthens the drain by 2 seconds: with comboTimer 3 the windows are 5,
            // 7, 9 and so on, until every image is lit and the counter stops growing.
            timeToIncrease += 2f;
        }
        // Integer Random.Range excludes its max, so the multiplier runs from 0 to comboCounter-1;
        // at counter 1 it is 0, and at counter 3 with coins 5 it adds 0, 5 or 10.
        int randomValueOfCoins = Random.Range(0, comboCounter);
        comboCoins += randomValueOfCoins*coins;
        
        animateCircleOfCombo();
        if (comboCounter > 1) {
            // Returns the steps beyond the first hit: 0 for the first call, 1 for the second.
            return comboCounter-1;
        }
        return 0;
    }

    void animateCircleOfCombo() {
        SoundManager._instance.comboActiveSound(0.3f);
        animateCircle.fillAmount = 1;

        animateCircle.DOFillAmount(0, timeToIncrease).OnComplete(() => {
            timeToIncrease = comboTimer;
            comboCounter = 0;
            isOpened = false;
            for (int i = 0; i < comboCounterImages.Length; i++) {
                comboCounterImages[i].enabled = false;
            }
        });       
    }

    public int getComboCoins() {
        return comboCoins;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
