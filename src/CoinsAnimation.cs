using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Class name   : CoinsAnimation
/// Descritption : This class will contain all state for coins 
/// </summary>

public class CoinsAnimation : MonoBehaviour, IPointerClickHandler
{

    #region PUBLIC_VARIABLES
    [Header("Managers")]

    [Header("GameObjects")]
    public GameObject coins;
    [Header("Animations")]
    public Animation coinAnimation;
    public Animation coinsAnimation;



    [Header("Other Variables")]
    public int customerReward;
    public int customerNumber;
    public float waitTime;
    public bool isTimeOutCustomer;
    public bool isClicked;

    [Header("Particles")]
    public ParticleSystem coinsParticles;


    #endregion
    #region PRIVATE_VARIABLES

    #endregion


    #region PUBLIC_METHODS


    #endregion
    #region PRIVATE_METHODS
    private void Start()
    {
    }


    /// <summary>
    /// Method name : giveCoins
    /// Description : This method will animate the coins to be give to player after understanding
    /// Parameters  : None
    /// </summary>
    public void giveCoins()
    {
        SoundManager._instance.coinsThroughSound(1);
        coins.SetActive(true);
        gameObject.SetActive(true);
        
        
        coinAnimation.Play();
        isClicked = false;
    }


    /// <summary>
    /// Method name : OnPointerClick
    /// Description : This method will be called when player click on the coin ,1st condition is to check if not clicach already
    /// Parameters  : None
    /// </summary>
    /// <param name="eventData"></param>
    public void OnPointerClick(PointerEventData eventData)
    {
        // A coin can be collected only once per giveCoins call, which resets isClicked.
        if (!isClicked)
        {
            isClicked = true;
            animateCoins();
        }
    }
    

    /// <summary>
    /// Method name : animateCoins
    /// Description : This method will handle the particles related to coins matching with particles
    /// Parameters  : None
    /// </summary>

    public void animateCoins()
    {
        coins.SetActive(false);
        coinsParticles.gameObject.SetActive(true);
        SoundManager._instance.coinsAddSound(1);
    }

    private IEnumerator runSoundOfCoins()
    {
        float counter = 1;
        while(true)
        {
            // Subtracting 0.1 from 1 in floats does not land exactly on 0, so the loop plays about
            // ten or eleven sounds at 0.1 second intervals.
            counter -= 0.1f;
            SoundManager._instance.coinsAddSound(1);
            yield return new WaitForSeconds(0.1f);
            if(counter <=0)
            break;
        }
    }
    #endregion

}
