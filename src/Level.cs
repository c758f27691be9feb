/*
 * Drives one level-select button. playAnimations is called with the player's progress. It reads
 * saved keys and star counts, switches the button between a locked, current or completed look,
 * grants one key per completed level and plays the key's fly-away animation. It also sets isOpen
 * and the in-memory subLevelNumbers, which selectLevel (the button's click handler) reads later,
 * so playAnimations must run before a click can open anything. Keyed PlayerPrefs flags stop the
 * key grant from repeating across calls.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public class Level : MonoBehaviour
{
    [Header("Managers")]
    public LevelManager levelManager;




    [Header("GameObjects")]
    public GameObject starParent;
    public GameObject profilePic;
    public GameObject circle;
    public GameObject particles;
    public GameObject[] nextKeyDoor;
    public GameObject text;
    public GameObject keyObject;
    public Transform[] keyMovePosition;





    [Header("Variables")]
    public int levelNumber;
    public int subLevelNumbers;
    public int requiredKeys;
    public int slotKeys;
    public float valueOfScroll;
    public bool isOpen;
    public bool isAutoKeyAdded;



    
     
    [Header("UI Stuff")]
    public Sprite completeLevelStone;
    public Sprite unlockLevelStone;
    public Sprite lockImage;
    public Image selfImage;
    public Text keyStatus;








    /// <summary>
    /// Registers the click handler once; the Button must sit on the same object as this script.
    /// </summary>
    private void Start()
    {
        transform.GetComponent<Button>().onClick.AddListener(selectLevel);
    }







    /// <summary>
    /// levelValue is the last completed level. The level numbered levelValue + 1 gets the current
    /// look, levels at or below levelValue get the completed look, and any other level keeps the
    /// lock sprite set first.
    /// </summary>
    public void playAnimations (int levelValue)
    {


        selfImage.sprite = lockImage;




        // if achieve required key then level will open
        if (PlayerPrefs.GetInt(GameConstants.keyValue)>= requiredKeys)
        {
            gameObject.SetActive(true);




            // this is for auto add key if the level is auto add enabled
            if (isAutoKeyAdded && levelNumber <= GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber))
            {
                PlayerPrefs.SetInt(GameConstants.keyGot + levelNumber, 1);
            }


           


            // Scales up to 1.2 and back to 1, taking 0.6 s in all.
            transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.3f).OnComplete(() =>
            {
                transform.DOScale(new Vector3(1f, 1f, 1f), 0.3f);
            });



            // to show the opening of next levels door

            for (int i = 0; i < nextKeyDoor.Length; i++)
            {
                nextKeyDoor[i].SetActive(true);
            }

        }









        // get the specific level star numbers
        subLevelNumbers = PlayerPrefs.GetInt(GameConstants.levelNumber + GameConstants.subLevels + levelNumber.ToString(), 1);




        // to check wether the level is open or not
        checkIsLevelOpen();



        // to show unlocked animation
        if (levelValue + 1 == levelNumber)
        {
            selfImage.sprite = unlockLevelStone;
            profilePic.SetActive(true);
            circle.SetActive(true);
            particles.SetActive(true);
            // Enables the button, reports this level to levelManager for scrolling and shows
            // keyObject while the key is still uncounted.
            keyAndButtonStatus();

            
        }



        // to show completed animation
        if (levelNumber<=levelValue)
        {




            // to control the animation
            if (PlayerPrefs.GetInt(GameConstants.keyGot + levelNumber, 0) == 1 && PlayerPrefs.GetInt(GameConstants.keyGot+"isAdded of"+levelNumber.ToString(), 0) == 0)
            {
                PlayerPrefs.SetInt(GameConstants.keyGot + "isAdded of" + levelNumber.ToString(), 1);

                int keyValue = GameEconomy.instance.getPreffrenceValue(GameConstants.keyValue);
                keyValue++;
                GameEconomy.instance.setPreffrenceValue(GameConstants.keyValue, keyValue);

                // key animation add
                StartCoroutine(keyAddAnimation());
            }




            // to control the number of stars
            switch (subLevelNumbers)
            {

                case 1:
                    subLevelNumbers = 2;
                    starParent.transform.GetChild(0).gameObject.SetActive(true);
                    break;

                case 2:
                    subLevelNumbers = 3;
                    starParent.transform.GetChild(0).gameObject.SetActive(true);
                    starParent.transform.GetChild(1).gameObject.SetActive(true);
                    break;

                case 3:
                    subLevelNumbers = 4;
                    starParent.transform.GetChild(0).gameObject.SetActive(true);
                    starParent.transform.GetChild(1).gameObject.SetActive(true);
                    starParent.transform.GetChild(2).gameObject.SetActive(true);
                    break;

            }

            selfImage.sprite = completeLevelStone;
            profilePic.SetActive(false);
            circle.SetActive(false);
            particles.SetActive(false);
            keyAndButtonStatus();


        }



        // for showing slots of keys
        if (keyStatus != null)
        {
            if (PlayerPrefs.GetInt(GameConstants.keyValue)<=slotKeys)
            {
                keyStatus.text = PlayerPrefs.GetInt(GameConstants.keyValue) + "/" + slotKeys;
            }
            else
            {
                keyStatus.text = slotKeys + "/" + slotKeys;
            }
        }


        // text must carry a Text component.
        text.GetComponent<Text>().text = levelNumber.ToString();

    }









    private void keyAndButtonStatus()
    {
        text.SetActive(true);
        levelManager.changeScrollValue(this);
        transform.GetComponent<Button>().enabled = true;

        if (PlayerPrefs.GetInt(GameConstants.keyGot + "isAdded of" + levelNumber.ToString(), 0) == 1)
        {
            keyObject.SetActive(false);

        }

        else
        {
            keyObject.SetActive(true);
        }


    }








    /// <summary>
    /// Waits 1 s, then fades keyObject out over 1 s while it travels to keyMovePosition[0] over 5
    /// s, so it is invisible for most of the trip. At the end it is hidden and snapped to
    /// keyMovePosition[1]. keyMovePosition needs at least two entries.
    /// </summary>
    IEnumerator keyAddAnimation()
    {
        yield return new WaitForSeconds(1);

        SoundManager._instance.itemUnlockSound(1);

        // Stops keyObject's Animation component before the tweens take over.
        keyObject.GetComponent<Animation>().Stop();
        keyObject.SetActive(true);

        keyObject.GetComponent<Image>().DOFade(0f, 1);


        keyObject.transform.DOMove(keyMovePosition[0].position, 5).OnComplete(() =>
        {
            keyObject.SetActive(false);
            keyObject.transform.DOMove(keyMovePosition[1].position, 0);
        });
    }






    /// <summary>
    /// Checks run in order: the level is open, energy is above 0, and the sub-level is at most 3.
    /// Only when all pass is the selection stored in PlayerPrefs and the target screen shown; each
    /// failure shows its own message through levelManager.
    /// </summary>
    public void selectLevel()
    {
        // check wether the level is open
        SoundManager._instance.buttonSound(1);

        if (isOpen)
        {

            if (GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME > 0)
            {
                if (subLevelNumbers <= 3)
                {
                    GameEconomy.instance.initializeData(levelNumber, subLevelNumbers);
                    PlayerPrefs.SetInt(GameConstants.selectedLevelNumber, levelNumber);
                    PlayerPrefs.SetInt(GameConstants.selectedSubLevelNumber, subLevelNumbers);
                    levelManager.showTargetScreen();
                }
                else
                {
                    levelManager.showNoJobAvailableDialogue();
                }
                
            }

            else
            {
                levelManager.showEnergyLowMsg();
            }
           
        }
        else
        {
            levelManager.ShowWhyLevelCantOpen(requiredKeys, true);
        }

    }













    /// <summary>
    /// A missing key count reads as 0, so a level with requiredKeys 0 is open from the start.
    /// </summary>
    private void checkIsLevelOpen()
    {
        // check wether the player has reached the required target
        if (PlayerPrefs.GetInt(GameConstants.keyValue, 0)>= requiredKeys)
        {
            isOpen = true;
        }
        else
        {
            isOpen = false;
        }
    }





}
