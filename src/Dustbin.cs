/*
 * Trash target. trashItem tweens an item onto the bin over 0.3 s. The item's OrderServingScript
 * then runs onServingAction, or the item is destroyed if it has none. Afterwards the bin checks
 * the table's coins for the out-of-coins mission flag.
 */
using PathologicalGames;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Dustbin : MonoBehaviour
{
    [Header("Managers")]
    public Table table;
    [Header("Sprites")]
    public Sprite[] openAndCloseImages;

    public void trashItem(GameObject item)
    {
        item.transform.DOMove(transform.position, 0.3f).OnComplete(() =>
        {
            if (item.GetComponent<OrderServingScript>() != null)
            {
                item.GetComponent<OrderServingScript>().onServingAction();
            }
            else
            {
                Destroy(item);
            }
            playWithAchievmentsORMissions();
        });
    }

    void playWithAchievmentsORMissions()
    {
        // The check runs after every trashed item and fires only when the table's coins are
        // exactly 0.
        if(table.currentCoins == 0)
        {
            AchievmentAndMissionHandler.instance.OUT_OF_COINS = 1;
        }
    }
}
