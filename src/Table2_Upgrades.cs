/*
 * Sets the default recommended levels, 28 and 35, which subclasses inherit unless they override
 * them.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Table2_Upgrades : UpgradeItems {

    public override void levelNumberForRecommendation(){
        levelNumbersForUpgrade = new int[2];
        levelNumbersForUpgrade[0] = 28;
        levelNumbersForUpgrade[1] = 35;
    }
}
