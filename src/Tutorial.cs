/*
 * Runs a one-time, step-by-step tutorial overlay: a pointing hand, a highlight background and a
 * dialogue bar with text. A string id from game code goes into sendIDForTutorial, which looks up
 * that id's ordered list of saved flags and finds the first one still 0. It sets that flag and
 * calls typeWordOnDialogueOfCharacter, which moves the highlight onto an entry of
 * objectsForTutorial, shows the text and starts the looping hand pulse from
 * MoveHandOnPositionAndClick. offTutorial stops every tween on the hand and the bar and hides them
 * all again. The hand loops and the bar placement rely on DOTween, and a tween started from one
 * method is stopped by DOKill calls in the others.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;

/// <summary>
/// A scene-level singleton. Other scripts reach it through Tutorial.instance. It holds the overlay
/// objects that every tutorial step moves, shows and hides.
/// </summary>
public class Tutorial : MonoBehaviour
{
    public Table table;
    /// <summary>
    /// Set by the first instance to run Awake. Any later copy destroys its own GameObject, so this
    /// keeps pointing at the first one.
    /// </summary>
    public static Tutorial instance;


    #region 

    /// <summary>
    /// The pointer sprite animated by both looping animations. Because both loops tween this same
    /// transform, a DOKill on it stops whichever loop is running.
    /// </summary>
    [Header("GameObject")]
    public GameObject hand;
    /// <summary>
    /// Endpoints for the drag animation. startMovingHand reads them again on every cycle, so
    /// reassigning them changes where the next cycle goes.
    /// </summary>
    public GameObject toObject, fromObject;
    
    /// <summary>
    /// Highlight targets, picked by the positionOfBg argument of typeWordOnDialogueOfCharacter.
    /// sendIDForTutorial passes indices up to 22, so the array needs at least 23 entries, and each
    /// entry needs an Image component.
    /// </summary>
    public GameObject[] objectsForTutorial;

    /// <summary>
    /// The character's speech panel. It is shown and slid into place for each step and hidden again
    /// by offTutorial.
    /// </summary>
    public GameObject dialogueBar;
    /// <summary>
    /// Anchor points for the dialogue bar. Index 2 is where a shown dialogue slides to, and indices
    /// 0 and 1 are the resting spots offTutorial picks between, so at least three entries are
    /// needed.
    /// </summary>
    public Transform[] dialogueBarPositions;
    /// <summary>
    /// UI Text on the dialogue bar that receives the step's message.
    /// </summary>
    public Text textOfCharecter;

    /// <summary>
    /// Backdrop that is moved onto the highlighted object and turned on for each step, and turned
    /// off by offTutorial.
    /// </summary>
    public GameObject bgForTutorial;

    #endregion




    #region 

    public  Coroutine textCorutine;

    #endregion




    #region Method

    /// <summary>
    /// Keeps a single Tutorial alive. The first Awake claims the static instance, and any later one
    /// removes itself.
    /// </summary>
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            // This destroys the whole GameObject, not just the component, so anything else on a
            // duplicate tutorial object goes with it.
            Destroy(gameObject);
        }
    }

    #region MoveHandOnPositionAndClick
    /// <summary>
    /// Shows the hand on a target and starts an endless pulse there. It does nothing when the
    /// target is null or when this tutorial's GameObject is inactive, so a disabled tutorial never
    /// shows the hand.
    /// </summary>
    public void MoveHandOnPositionAndClick(GameObject position)
    {
        if (position != null)
        {
            if (gameObject.activeSelf)
            {
                // The hand is switched on and snapped to the target before the pulse starts, so
                // the first scale-up already happens in the right place.
                hand.SetActive(true);
                hand.transform.position = position.transform.position;
                // The pulse runs until something calls DOKill on the hand transform, as
                // offTutorial does.
                startClicking1(position);
            }
        }
    }

    /// <summary>
    /// One pulse cycle lasts 0.6 seconds: 0.3 s growing to 1.2 and 0.3 s shrinking back to 1, then
    /// it calls itself again. The recursion happens only inside tween callbacks, so the call stack
    /// never grows.
    /// </summary>
    void startClicking1(GameObject position)
    {
        // Kills every tween on the hand transform first, including a running drag loop from
        // startMovingHand. Calling this again therefore replaces the old animation instead of
        // stacking a second scale tween on top.
        hand.transform.DOKill();
        // The scale target is absolute, so each cycle grows from whatever scale the hand has and
        // ends at exactly 1.2.
        hand.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.30f).OnComplete(() =>
        {
            // Unity's == treats a destroyed GameObject as null. If the target is destroyed
            // mid-loop, the hand stops following it but keeps pulsing at its last position.
            if (position != null)
            {
                // Snapping again on every cycle keeps the hand on a target that moves, such as an
                // animated UI element.
                hand.transform.position = position.transform.position;
            }
            // Shrinking back to Vector3.one leaves the hand at normal size for the moment the next
            // cycle starts.
            hand.transform.DOScale(Vector3.one, 0.3f).OnComplete(() =>
            {
                // Passes the same target on, so the follow-and-pulse keeps going with no further
                // calls from outside.
                startClicking1(position);
            });
        });
    }
    #endregion


    #region draggingHand
    /// <summary>
    /// Starts a drag hint from one object to another. Both arguments must refer to live objects,
    /// because their transforms are read right away here and again on every cycle.
    /// </summary>
    public void draggingHand(GameObject from, GameObject to)
    {
        fromObject = from;
        toObject = to;
        // The hand is placed at the start point even when the GameObject is inactive. In that case
        // startMovingHand returns at once and the hand is not shown.
        hand.transform.position = fromObject.transform.position;
        // Unlike MoveHandOnPositionAndClick, nothing here kills earlier tweens on the hand.
        // Whatever loop is running keeps its own callbacks.
        startMovingHand();
    }

    /// <summary>
    /// One drag cycle takes 1 second. The hand is visible for the 0.5 s trip to toObject, then
    /// hidden for the 0.5 s trip back to fromObject, then the method runs again.
    /// </summary>
    void startMovingHand()
    {

        // This is checked again at the start of every cycle. Once the GameObject is deactivated,
        // the loop ends after the tween already in progress finishes.
        if (gameObject.activeSelf)
        {
            // The hand is turned back on each cycle because the return leg of the previous cycle
            // hid it.
            hand.SetActive(true);
            // The destination is read from the toObject field when the tween is created, not
            // captured once. Changing toObject takes effect on the next forward leg.
            hand.transform.DOMove(toObject.transform.position, 0.5f).OnComplete(() =>
            {
                // Hiding the hand before the return trip makes the hint look like a one-way drag
                // that starts again from the source.
                hand.SetActive(false); hand.transform.DOMove(fromObject.transform.position, 0.5f).OnComplete(() =>
                {
                    // Starts the next cycle from a tween callback, so this repeats with no stack
                    // growth until the hand's tweens are killed or the object goes inactive.
                    startMovingHand();
                });
            });
        }
    }
    #endregion


    #region StartTutorialCorutine

    /// <summary>
    /// Maps a trigger id to at most one tutorial step per call. Each case checks an ordered chain
    /// of flags read through GameEconomy and picks the first one still 0. It marks that flag and
    /// shows the text at that step's highlight index. Later calls with the same id move on to the
    /// next unset flag, and once all are set the call does nothing. An id with no matching case is
    /// ignored.
    /// </summary>
    public void sendIDForTutorial(string id)
    {
        // The id strings must match exactly, including their spelling and case. There is no
        // default branch.
        switch (id)
        {
            #region Player 1
            // Table 1, first dish. The plain step flags are shared with no other case. The first
            // call shows text 0 at highlight 0, the second text 1 at highlight 1, the third text 2
            // at highlight 2, and any fourth call does nothing.
            case "T1_A1":

                // A value of 0 means not yet shown. Only equality with 0 is tested, so any other
                // stored value counts as done.
                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table1SteakToturial) == 0)
                {
                    // The flag is written before the dialogue is shown. A repeat trigger during
                    // the same frame or dialogue therefore moves on to the next step instead of
                    // showing this one twice.
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table1SteakToturial, 1);

                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[0], 0);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table1SteakStoveToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table1SteakStoveToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[1], 1);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table1SteakPlateToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table1SteakPlateToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[2], 2);
                }






                break;
            // A variant of the first dish. Its shared steps use flags combined with the cucumber
            // key, so they play once for this variant no matter what T1_A1 has already shown.
            case "T1_A2":
                // The combined key is separate from the plain table1SteakToturial flag, so the
                // same opening text 0 at highlight 0 appears again the first time this variant is
                // triggered.
                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table1SteakToturial + GameConstants.table1VegiCucumberToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table1SteakToturial + GameConstants.table1VegiCucumberToturial, 1);

                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[0], 0);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table1SteakStoveToturial + GameConstants.table1VegiCucumberToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table1SteakStoveToturial + GameConstants.table1VegiCucumberToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[1], 1);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table1VegiCucumberToturial) == 0)
                {
                    // The extra-ingredient step is placed between the stove step and the plate
                    // step. On the third call the player sees text 7 pointing at highlight 9.
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table1VegiCucumberToturial, 1);
                    // The text index and the highlight index differ here (7 and 9). The two arrays
                    // are indexed separately and do not line up one to one.
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[7], 9);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table1SteakPlateToturial + GameConstants.table1VegiCucumberToturial) == 0)
                {
                    // The plate step comes last and reuses text 2 at highlight 2, the same pair
                    // that ends T1_A1.
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table1SteakPlateToturial + GameConstants.table1VegiCucumberToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[2], 2);
                }






                break;
            // A five-step chain: the two shared steak steps, a cucumber step on a combined key,
            // the brown-sauce step, then the plate step.
            case "T1_A3":
                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table1SteakToturial + GameConstants.table1SauceBrownToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table1SteakToturial + GameConstants.table1SauceBrownToturial, 1);

                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[0], 0);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table1SteakStoveToturial + GameConstants.table1SauceBrownToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table1SteakStoveToturial + GameConstants.table1SauceBrownToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[1], 1);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table1VegiCucumberToturial + GameConstants.table1SauceBrownToturial) == 0)
                {
                    // This cucumber step uses a key combined with the brown-sauce key. Having seen
                    // it under T1_A2, whose flag is the plain cucumber key, does not skip it here.
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table1VegiCucumberToturial + GameConstants.table1SauceBrownToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[7], 9);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table1SauceBrownToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table1SauceBrownToturial, 1);
                    // The sauce step uses text 8 with highlight 11. T1_B3 uses the same text 8
                    // with highlight 12, and T2_B2 and T2_B3 use text 8 with highlight 11 for
                    // their salad step.
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[8], 11);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table1SteakPlateToturial + GameConstants.table1SauceBrownToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table1SteakPlateToturial + GameConstants.table1SauceBrownToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[2], 2);
                }


                break;
            // Table 1, second dish. Same three-step pattern as T1_A1, but with texts 3, 4 and 2 on
            // highlights 3, 4 and 5.
            case "T1_B1":
                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table1TikkaToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table1TikkaToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[3], 3);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table1TikkaStoveToturial) == 0)
                {
                    // This flag is stored as 4 instead of 1. Since every check only compares with
                    // 0, it still reads as done on the next call.
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table1TikkaStoveToturial, 4);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[4], 4);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table1TikkaPlateToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table1TikkaPlateToturial, 1);
                    // Reuses plate text 2 but points at highlight 5 instead of 2, so this dish's
                    // plate hint sits on a different object from the first dish's.
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[2], 5);
                }





                break;
            // Second-dish variant with tomato. The shared steps are keyed on the tomato
            // combination, then a tomato step with text 7 at highlight 10, then the plate.
            case "T1_B2":

                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table1TikkaToturial + GameConstants.table1VegiTomatoToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table1TikkaToturial + GameConstants.table1VegiTomatoToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[3], 3);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table1TikkaStoveToturial + GameConstants.table1VegiTomatoToturial) == 0)
                {
                    // Stored as 4, like the plain stove flag of T1_B1. Only the zero check
                    // matters.
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table1TikkaStoveToturial + GameConstants.table1VegiTomatoToturial, 4);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[4], 4);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table1VegiTomatoToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table1VegiTomatoToturial, 1);
                    // Same message index as the cucumber step of T1_A2 (text 7), but it points at
                    // highlight 10 instead of 9.
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[7], 10);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table1TikkaPlateToturial + GameConstants.table1VegiTomatoToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table1TikkaPlateToturial + GameConstants.table1VegiTomatoToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[2], 5);
                }



                break;
            // Five steps: the shared tikka steps, a tomato step on a key combined with white
            // sauce, the white-sauce step at highlight 12, then the plate.
            case "T1_B3":
                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table1TikkaToturial + GameConstants.table1SauceWhiteToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table1TikkaToturial + GameConstants.table1SauceWhiteToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[3], 3);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table1TikkaStoveToturial + GameConstants.table1SauceWhiteToturial) == 0)
                {
                    // Stored as 4, and skipped afterwards like any other nonzero flag.
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table1TikkaStoveToturial + GameConstants.table1SauceWhiteToturial, 4);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[4], 4);
                }

                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table1VegiTomatoToturial + GameConstants.table1SauceWhiteToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table1VegiTomatoToturial + GameConstants.table1SauceWhiteToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[7], 10);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table1SauceWhiteToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table1SauceWhiteToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[8], 12);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table1TikkaPlateToturial + GameConstants.table1SauceWhiteToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table1TikkaPlateToturial + GameConstants.table1SauceWhiteToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[2], 5);
                }



                break;
            // Single-step trigger. The first call shows text 5 at highlight 6, and every later
            // call does nothing.
            case "T1_C1":
                if (GameEconomy.instance.getPreffrenceValue(GameConstants.cakeToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.cakeToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[5], 6);
                }
                break;
            // A companion id for a follow-up click. It has its own flag and shows the same text 5,
            // but at highlight 7.
            case "T1_C1_Click":

                if (GameEconomy.instance.getPreffrenceValue(GameConstants.cakePlateToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.cakePlateToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[5], 7);
                }




                break;
            // Single drink step: text 6 at highlight 8. T2_D1 uses the same pair, while T3_E1 uses
            // text 6 with highlight 3.
            case "T1_D1":
                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table1DrinkToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table1DrinkToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[6], 8);
                }
                break;

            #endregion


            #region Player 2
            // Table 2 opening dish. It repeats the highlight sequence 0, 1, 2 of table 1 with its
            // own texts 9 and 10, followed by the shared plate text 2.
            case "T2_A1":
                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2OctopusToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2OctopusToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[9], 0);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2OctopusStoveToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2OctopusStoveToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[10], 1);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2OctopusPlateToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2OctopusPlateToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[2], 2);
                }


                break;
            case "T2_A2":
                // Writes to the Unity console each time this id arrives, whether or not a step is
                // shown.
                Debug.Log("Came");
                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2OctopusToturial + GameConstants.table2OctopusCucumberToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2OctopusToturial + GameConstants.table2OctopusCucumberToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[9], 0);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2OctopusStoveToturial + GameConstants.table2OctopusCucumberToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2OctopusStoveToturial + GameConstants.table2OctopusCucumberToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[10], 1);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2OctopusCucumberToturial) == 0)
                {
                    // The cucumber step on the plain cucumber key. It is followed by a tray step
                    // that reuses the same text 15 but moves the highlight from 9 to 10.
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2OctopusCucumberToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[15], 9);
                }
                else if (PlayerPrefs.GetInt(GameConstants.table2OctopusCucumberTrayToturial, 0) == 0)
                {
                    // This flag is read and written through PlayerPrefs directly, not through
                    // GameEconomy. With GetInt's default of 0, a missing key counts as not shown.
                    PlayerPrefs.SetInt(GameConstants.table2OctopusCucumberTrayToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[15], 10);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2OctopusPlateToturial + GameConstants.table2OctopusCucumberToturial) == 0)
                {
                    // Logs only when the plate step is reached, the fifth call for this id on a
                    // fresh save.
                    Debug.Log("Came Later");
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2OctopusPlateToturial + GameConstants.table2OctopusCucumberToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[2], 2);
                }


                break;
            // The longest table 2 chain, with six steps: three shared octopus steps keyed with
            // tomato, the tray step, the tomato step at highlight 12, then the plate.
            case "T2_A3":

                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2OctopusToturial + GameConstants.table2OctopusTomatoToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2OctopusToturial + GameConstants.table2OctopusTomatoToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[9], 0);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2OctopusStoveToturial + GameConstants.table2OctopusTomatoToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2OctopusStoveToturial + GameConstants.table2OctopusTomatoToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[10], 1);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2OctopusCucumberToturial + GameConstants.table2OctopusTomatoToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2OctopusCucumberToturial + GameConstants.table2OctopusTomatoToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[15], 9);
                }
                else if (PlayerPrefs.GetInt(GameConstants.table2OctopusCucumberTrayToturial + GameConstants.table2OctopusTomatoToturial, 0) == 0)
                {
                    // The tray flag is another direct PlayerPrefs key, built by appending the
                    // tomato key to the tray key. It is independent of the tray flag set under
                    // T2_A2.
                    PlayerPrefs.SetInt(GameConstants.table2OctopusCucumberTrayToturial + GameConstants.table2OctopusTomatoToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[15], 10);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2OctopusTomatoToturial) == 0)
                {
                    // Uses text 17 at highlight 12, the same highlight index the white-sauce step
                    // of T1_B3 uses.
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2OctopusTomatoToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[17], 12);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2OctopusPlateToturial + GameConstants.table2OctopusTomatoToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2OctopusPlateToturial + GameConstants.table2OctopusTomatoToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[2], 2);
                }


                break;
            // Table 2 second dish. Three steps on texts 11, 12 and 2 with highlights 3, 4 and 5,
            // the same highlight pattern as T1_B1.
            case "T2_B1":
                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2LobsterToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2LobsterToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[11], 3);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2LobsterStoveToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2LobsterStoveToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[12], 4);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2LobsterPlateToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2LobsterPlateToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[2], 5);
                }



                break; 
            // Second-dish variant with salad. The salad step uses text 8 at highlight 11, the same
            // pair as the brown-sauce step of T1_A3.
            case "T2_B2":


                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2LobsterToturial + GameConstants.table2LobsterSaladToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2LobsterToturial + GameConstants.table2LobsterSaladToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[11], 3);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2LobsterStoveToturial + GameConstants.table2LobsterSaladToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2LobsterStoveToturial + GameConstants.table2LobsterSaladToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[12], 4);
                }


                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2LobsterSaladToturial) == 0)
                {
                    // This plain salad flag is separate from the salad key combined with sauce
                    // that T2_B3 checks, so each case shows its own salad step once.
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2LobsterSaladToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[8], 11);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2LobsterPlateToturial + GameConstants.table2LobsterSaladToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2LobsterPlateToturial + GameConstants.table2LobsterSaladToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[2], 5);
                }



                break;
            // Five steps: the shared lobster steps, a salad step keyed with the sauce, the sauce
            // step with text 16 at highlight 13, then the plate.
            case "T2_B3":
                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2LobsterToturial + GameConstants.table2LobsterSauceToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2LobsterToturial + GameConstants.table2LobsterSauceToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[11], 3);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2LobsterStoveToturial + GameConstants.table2LobsterSauceToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2LobsterStoveToturial + GameConstants.table2LobsterSauceToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[12], 4);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2LobsterSaladToturial + GameConstants.table2LobsterSauceToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2LobsterSaladToturial + GameConstants.table2LobsterSauceToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[8], 11);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2LobsterSauceToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2LobsterSauceToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[16], 13);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2LobsterPlateToturial + GameConstants.table2LobsterSauceToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2LobsterPlateToturial + GameConstants.table2LobsterSauceToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[2], 5);
                }



                break;
            // Single-step trigger: text 13 at highlight 6. Table 3's ice-cream and pie steps use
            // the same text 13 with highlights 19 and 21.
            case "T2_C1":
                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2VegiMakerClickedToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2VegiMakerClickedToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[13], 6);
                }
                break;


            // Follow-up click step for T2_C1: text 14 at highlight 7, a pair that mirrors
            // T1_C1_Click's use of highlight 7.
            case "T2_C1_Click":
                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2VegiCupClickedToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2VegiCupClickedToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[14], 7);
                }

                break;
            // Drink step for table 2, with its own flag but the same text and highlight (6 and 8)
            // as T1_D1.
            case "T2_D1":
                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table2DrinkToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table2DrinkToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[6], 8);
                }
                break;

            #endregion
            
            #region Side Target

            // Side-target hints use sideTargetText instead of tutorialText, and all three point at
            // highlight 13. Their flags go straight to PlayerPrefs.
            case "UseForSidetutprial1":
                // The key is runtutorialForSideTarget with the number appended as text. Here it
                // ends in 1, so the three side-target cases keep three separate flags.
                if (PlayerPrefs.GetInt(GameConstants.runtutorialForSideTarget + 1, 0) == 0)
                {
                    // Set to 1 before the dialogue opens, so this hint shows at most once per
                    // saved profile.
                    PlayerPrefs.SetInt(GameConstants.runtutorialForSideTarget + 1, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.sideTargetText[1], 13);
                }
                break;
            // Same as the first side target, with the appended number and the sideTargetText index
            // both 2.
            case "UseForSidetutprial2":
                if (PlayerPrefs.GetInt(GameConstants.runtutorialForSideTarget + 2, 0) == 0)
                {
                    PlayerPrefs.SetInt(GameConstants.runtutorialForSideTarget + 2, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.sideTargetText[2], 13);
                }
                break;
            // Same as the first side target, with the appended number and the sideTargetText index
            // both 3.
            case "UseForSidetutprial3":
                if (PlayerPrefs.GetInt(GameConstants.runtutorialForSideTarget + 3, 0) == 0)
                {
                    PlayerPrefs.SetInt(GameConstants.runtutorialForSideTarget + 3, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.sideTargetText[3], 13);
                }
                break;


            #endregion





            #region Player 3

            // Table 3 opening dish, on the same 0, 1, 2 highlight sequence as the other tables'
            // first dishes, with texts 18 and 19 and then the shared plate text 2.
            case "T3_A1":
                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3EmpanadaToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3EmpanadaToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[18], 0);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3EmpanadaStoveToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3EmpanadaStoveToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[19], 1);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3EmpanadaPlateToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3EmpanadaPlateToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[2], 2);
                }

                break;
            // Variant with green sauce. After the shared steps, the sauce step shows text 24 at
            // highlight 9.
            case "T3_A2":

                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3EmpanadaToturial + GameConstants.table3EmpanadaGreenSauceToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3EmpanadaToturial + GameConstants.table3EmpanadaGreenSauceToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[18], 0);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3EmpanadaStoveToturial + GameConstants.table3EmpanadaGreenSauceToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3EmpanadaStoveToturial + GameConstants.table3EmpanadaGreenSauceToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[19], 1);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3EmpanadaGreenSauceToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3EmpanadaGreenSauceToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[24], 9);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3EmpanadaPlateToturial + GameConstants.table3EmpanadaGreenSauceToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3EmpanadaPlateToturial + GameConstants.table3EmpanadaGreenSauceToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[2], 2);
                }


                break;
            // Variant with red sauce. After the shared steps, the sauce step shows text 25 at
            // highlight 10.
            case "T3_A3":

                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3EmpanadaToturial + GameConstants.table3EmpanadaRedSauceToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3EmpanadaToturial + GameConstants.table3EmpanadaRedSauceToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[18], 0);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3EmpanadaStoveToturial + GameConstants.table3EmpanadaRedSauceToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3EmpanadaStoveToturial + GameConstants.table3EmpanadaRedSauceToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[19], 1);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3EmpanadaRedSauceToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3EmpanadaRedSauceToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[25], 10);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3EmpanadaPlateToturial + GameConstants.table3EmpanadaRedSauceToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3EmpanadaPlateToturial + GameConstants.table3EmpanadaRedSauceToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[2], 2);
                }

                break;
            // A five-call chain with no variant keys. On a fresh save, calls one to five show
            // texts 20, 21, 22, 23 and 23 at highlights 4, 5, 6, 7 and 8.
            case "T3_B1":

                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3SteamerClickToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3SteamerClickToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[20], 4);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3SoopClickToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3SoopClickToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[21], 5);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3ChickenClickToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3ChickenClickToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[22], 6);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3CookedSoopClickToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3CookedSoopClickToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[23], 7);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3SoopBowlClickToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3SoopBowlClickToturial, 1);
                    // Repeats text 23 from the previous step but moves the highlight from 7 to 8.
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[23], 8);
                }
                break;
            // A corn variant with four steps. It starts at the soup step (text 21, highlight 5)
            // and skips the first step of T3_B1, with its corn step at highlight 11.
            case "T3_B2":

                // Keyed on the soup key combined with the corn key. The plain soup flag that T3_B1
                // sets does not skip it.
                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3SoopClickToturial + GameConstants.table3CornClickToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3SoopClickToturial + GameConstants.table3CornClickToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[21], 5);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3CornClickToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3CornClickToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[26], 11);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3CookedSoopClickToturial + GameConstants.table3CornClickToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3CookedSoopClickToturial + GameConstants.table3CornClickToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[23], 7);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3SoopBowlClickToturial + GameConstants.table3CornClickToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3SoopBowlClickToturial + GameConstants.table3CornClickToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[23], 8);
                }

                break;
            // Tomato counterpart of T3_B2, with its own step using text 27 at highlight 12.
            case "T3_B3":

                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3SoopClickToturial + GameConstants.table3TomatoClickToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3SoopClickToturial + GameConstants.table3TomatoClickToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[21], 5);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3TomatoClickToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3TomatoClickToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[27], 12);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3CookedSoopClickToturial + GameConstants.table3TomatoClickToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3CookedSoopClickToturial + GameConstants.table3TomatoClickToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[23], 7);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3SoopBowlClickToturial + GameConstants.table3TomatoClickToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3SoopBowlClickToturial + GameConstants.table3TomatoClickToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[23], 8);
                }
                break;
            // The ice-cream starting step: text 13 at highlight 19. The variants T3_C2 to T3_C4
            // show the same pair under combined keys.
            case "T3_C1":
                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3IceCreamClickedToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3IceCreamClickedToturial, 1);
                    // Highlight 19 is close to the top of the range used in this switch, which
                    // goes up to 22.
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[13], 19);
                }
                break;


            // Follow-up click for ice cream: text 14 at highlight 20, reused as the last step of
            // each ice-cream variant.
            case "T3_C1_Click":
                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3IceCreamCupClickedToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3IceCreamCupClickedToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[14], 20);
                }

                break;
            // Pistachio ice cream in three steps: the start step (19), the flavour step with text
            // 28 at highlight 13, then the cup step (20).
            case "T3_C2":

                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3IceCreamClickedToturial + GameConstants.table3IceCreamPistaClickedToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3IceCreamClickedToturial + GameConstants.table3IceCreamPistaClickedToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[13], 19);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3IceCreamPistaClickedToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3IceCreamPistaClickedToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[28], 13);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3IceCreamCupClickedToturial + GameConstants.table3IceCreamPistaClickedToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3IceCreamCupClickedToturial + GameConstants.table3IceCreamPistaClickedToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[14], 20);
                }

                break;
            // Mango ice cream: same three-step shape, with text 29 at highlight 14.
            case "T3_C3":

                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3IceCreamClickedToturial + GameConstants.table3IceCreamMangoClickedToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3IceCreamClickedToturial + GameConstants.table3IceCreamMangoClickedToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[13], 19);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3IceCreamMangoClickedToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3IceCreamMangoClickedToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[29], 14);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3IceCreamCupClickedToturial + GameConstants.table3IceCreamMangoClickedToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3IceCreamCupClickedToturial + GameConstants.table3IceCreamMangoClickedToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[14], 20);
                }

                break;
            // Strawberry ice cream: same three-step shape, with text 30 at highlight 15.
            case "T3_C4":

                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3IceCreamClickedToturial + GameConstants.table3IceCreamStrawberryClickedToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3IceCreamClickedToturial + GameConstants.table3IceCreamStrawberryClickedToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[13], 19);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3IceCreamStrawberryClickedToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3IceCreamStrawberryClickedToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[30], 15);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3IceCreamCupClickedToturial + GameConstants.table3IceCreamStrawberryClickedToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3IceCreamCupClickedToturial + GameConstants.table3IceCreamStrawberryClickedToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[14], 20);
                }

                break;
            // The pie starting step: text 13 at highlight 21. The pie variants repeat this pair
            // under keys combined with each flavour.
            case "T3_D1":
                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3BhattiClickedToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3BhattiClickedToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[13], 21);
                }
                break;


            // Follow-up click for pie: text 14 at highlight 22, the highest highlight index used
            // anywhere in this switch.
            case "T3_D1_Click":
                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3PieCupClickedToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3PieCupClickedToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[14], 22);
                }

                break;
            // Cream pie in three steps: start (21), text 31 at highlight 16, then cup (22).
            case "T3_D2":

                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3BhattiClickedToturial + GameConstants.table3PieCreamClickedToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3BhattiClickedToturial + GameConstants.table3PieCreamClickedToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[13], 21);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3PieCreamClickedToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3PieCreamClickedToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[31], 16);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3PieCupClickedToturial + GameConstants.table3PieCreamClickedToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3PieCupClickedToturial + GameConstants.table3PieCreamClickedToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[14], 22);
                }
                break;
            // Mango pie uses text 29, the same as mango ice cream, but at highlight 17.
            case "T3_D3":
                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3BhattiClickedToturial + GameConstants.table3PieMangoClickedToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3BhattiClickedToturial + GameConstants.table3PieMangoClickedToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[13], 21);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3PieMangoClickedToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3PieMangoClickedToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[29], 17);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3PieCupClickedToturial + GameConstants.table3PieMangoClickedToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3PieCupClickedToturial + GameConstants.table3PieMangoClickedToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[14], 22);
                }
                break;
            // Strawberry pie uses text 30, the same as strawberry ice cream, but at highlight 18.
            case "T3_D4":


                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3BhattiClickedToturial + GameConstants.table3PieStrawberryClickedToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3BhattiClickedToturial + GameConstants.table3PieStrawberryClickedToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[13], 21);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3PieStrawberryClickedToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3PieStrawberryClickedToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[30], 18);
                }
                else if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3PieCupClickedToturial + GameConstants.table3PieStrawberryClickedToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3PieCupClickedToturial + GameConstants.table3PieStrawberryClickedToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[14], 22);
                }
                break;
            // Table 3 drink. It uses the shared drink text 6 but highlight 3, unlike the highlight
            // 8 of T1_D1 and T2_D1.
            case "T3_E1":
                if (GameEconomy.instance.getPreffrenceValue(GameConstants.table3DrinkToturial) == 0)
                {
                    GameEconomy.instance.setPreffrenceValue(GameConstants.table3DrinkToturial, 1);
                    typeWordOnDialogueOfCharacter(GameConstants.tutorialText[6], 3);
                }
                break;

                #endregion
        }

    }
    #endregion


    #region typeWordOnDialogueOfCharacter

    /// <summary>
    /// Shows one step: a sound cue, the highlighted target, the pulsing hand on it, the backdrop
    /// and the dialogue bar carrying the text. positionOfBg must be a valid index into
    /// objectsForTutorial. For example, 22 needs at least 23 entries.
    /// </summary>
    public void typeWordOnDialogueOfCharacter(string text,int positionOfBg)
    {
        // The sound plays even when the tutorial object is inactive, although nothing is shown in
        // that case.
        SoundManager._instance.itemThrowSound(1f);
        // When the tutorial GameObject is disabled, this skips all visuals. The flag that
        // sendIDForTutorial already saved stays set, so the step will not be offered again.
        if (gameObject.activeSelf)
        {
            // Turns on raycast hits for the target's Image so it can receive taps while
            // highlighted. This code never sets it back to false.
            objectsForTutorial[positionOfBg].GetComponent<Image>().raycastTarget = true;
            // The backdrop is centred on the target before it is switched on, so it never appears
            // for a frame at its old spot.
            bgForTutorial.transform.position = objectsForTutorial[positionOfBg].transform.position;
            // Starts the endless pulse on the same target. It kills any drag loop running on the
            // hand.
            MoveHandOnPositionAndClick(objectsForTutorial[positionOfBg]);
            bgForTutorial.SetActive(true);
            dialogueBar.SetActive(true);
            // The text is set all at once, not typed out over time.
            textOfCharecter.text = text;
            // Slides the bar to anchor 2 over 0.3 seconds from wherever offTutorial last parked
            // it, at anchor 0 or 1.
            dialogueBar.transform.DOMove(dialogueBarPositions[2].position, 0.3f).OnComplete(() =>
            {
                // The bar is already active at this point, so setting it again changes nothing
                // unless something else hid it during the slide. offTutorial kills this tween
                // without completing it, so this callback does not bring the bar back after
                // offTutorial.
                dialogueBar.SetActive(true);
            });
            
        }
    }

    #endregion




    #region Off Tutorial

    /// <summary>
    /// Closes the current step: it hides every overlay piece and stops their animations, so the
    /// next step starts from a clean state.
    /// </summary>
    public void offTutorial()
    {
        bgForTutorial.SetActive(false);
        // Killing the hand transform's tweens ends both loops, the pulse and the drag, because
        // each loop only continues from its own tween callbacks.
        hand.transform.DOKill();
        hand.SetActive(false);
        // Stops a bar slide still in progress, so its OnComplete cannot run after the bar is
        // hidden.
        dialogueBar.transform.DOKill();
        dialogueBar.SetActive(false);
        // Random.Range with int bounds excludes the maximum, so this picks anchor 0 or 1. The next
        // dialogue therefore slides into anchor 2 from one of these two sides.
        dialogueBar.transform.DOMove(dialogueBarPositions[UnityEngine.Random.Range(0, 2)].position, 0.0f);
    }
    #endregion
    /// <summary>
    /// Generic handler for UI buttons. It plays the button sound, then deactivates whichever object
    /// is passed in.
    /// </summary>
    public void clickOnOnButton(GameObject objectToOff)
    {
        SoundManager._instance.buttonSound(1f);
        // The object is only deactivated, not destroyed, so it can be shown again later with
        // SetActive(true).
        objectToOff.SetActive(false);
    }



    #endregion




}
