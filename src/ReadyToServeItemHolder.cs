/*
 * A holding slot for finished items. placeItemOnPosition marks it busy and moves the item through
 * two waypoints, putting it under the holder once it arrives. upgradeHolders shows a slot and
 * marks it free and unlocked.
 */
using DG.Tweening;
using UnityEngine;

public class ReadyToServeItemHolder : MonoBehaviour
{
    [Header("Other Variables")]
    public bool isFree;
    public bool isLocked;
    public int unlockNumber;
    public float reachingTime;

    [Header("Transforms")]
    public Transform[] positionOfItem;

    public virtual void placeItemOnPosition(GameObject item)
    {
        isFree = false;
        // positionOfItem needs at least two entries. The item travels under the holder's parent
        // and moves under the holder only after the second leg; each leg takes reachingTime, so
        // 0.3 gives 0.6 s in all.
        item.transform.DOScale(Vector3.one, reachingTime);
        item.transform.SetParent(transform.parent);
        item.transform.localScale = Vector3.one;
        item.transform.DOMove(positionOfItem[0].position, reachingTime).OnComplete(() =>
        {
            item.transform.DOMove(positionOfItem[1].position, reachingTime).OnComplete(() =>
            {
                item.transform.SetParent(transform);
                item.transform.localScale = Vector3.one;
            });
        });
    }

    public virtual void upgradeHolders()
    {
        gameObject.SetActive(true);
        isFree = true;
        isLocked = false;
    }
}
