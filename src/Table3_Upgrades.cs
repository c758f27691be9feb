/*
 * Sets table 3 recommendation thresholds: stage 1 at level 60, and stage 2 at level 70.
 */
using UnityEngine;

public class Table3_Upgrades : UpgradeItems
{
    
    public override void levelNumberForRecommendation()
    {
        levelNumbersForUpgrade = new int[2];

        levelNumbersForUpgrade[0] = 60;
        levelNumbersForUpgrade[1] = 70;
    }
}
