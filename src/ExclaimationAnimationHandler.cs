/*
 * Shows and animates an exclamation marker on the upgrade button while UpgradesAndLevelUI reports
 * an available recommendation, and hides it otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExclaimationAnimationHandler : MonoBehaviour {
    [Header("Animation")]
	public Animation animationOfUpgradeButton;
    [Header ("UI")]
    public UpgradesAndLevelUI upgradeAndLevelUI;
	
	void Start () {
		shouldUpgradeButtonAnimate ();
	}
	
	/// <summary>
	/// Can be called again after upgrades change to show or hide the marker.
	/// </summary>
	public void shouldUpgradeButtonAnimate () {
        if (upgradeAndLevelUI.isAnyRecommendationAvailable ()) {
            gameObject.SetActive (true);
            animationOfUpgradeButton.Play ();
        }
        else {
            gameObject.SetActive (false);
            animationOfUpgradeButton.Stop ();
        }
    }
    
    void Update () {

    }
}
