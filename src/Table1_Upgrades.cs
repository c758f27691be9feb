/*
 * Shared base for table 1 upgrades; it sets the default recommendation levels 10 and 15, which
 * subclasses may override.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class Table1_Upgrades : UpgradeItems
{   
    public override void levelNumberForRecommendation()
    {
        levelNumbersForUpgrade = new int[2] ;
        
        levelNumbersForUpgrade[0]   = 10;
        levelNumbersForUpgrade[1]   = 15;
    }
}
