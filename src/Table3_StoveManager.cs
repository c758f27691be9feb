/*
 * Routes a tapped item to the first stove that accepts it. Empanadas go to a free, unlocked fryer,
 * and soups to a free, unlocked soup stove with no mixture added. Tomato, corn or chicken go into
 * a soup stove that can take add-ons. If no stove takes the item, it is destroyed unless it has a
 * Table3_Chicken component.
 */
using UnityEngine;

public class Table3_StoveManager : StoveManager
{
    public override void placeItemOnStove(GameObject item)
    {
        
        // Stoves are scanned in array order and the method returns on the first placement, so
        // lower indices win.
        for(int a=0;a<stoves.Length;a++)
        {
            if(stoves[a].GetComponent<Table3_EmpanadaFryer>()!=null && item.GetComponent<Table3_Empanada>()!=null)
            {
                if(stoves[a].isFree && !stoves[a].isLocked)
                {
                    SoundManager._instance.itemTapSound(1f);
                    stoves[a].getItem(item);
                    return;
                }
            }
            else if(stoves[a].GetComponent<Table3_SoupStove>()!=null && item.GetComponent<Table3_Soup>()!=null)
            {
                if (stoves[a].isFree && !stoves[a].isLocked && !stoves[a].GetComponent<Table3_SoupStove>().isMixtureAdded)
                {
                    SoundManager._instance.itemTapSound(1f);
                    stoves[a].getItem(item);
                    return;
                }
            }
            else if (stoves[a].GetComponent<Table3_SoupStove>() != null)
            {
                // This branch is reached for a soup stove when the item is not a soup.
                // canAdOnAdded decides whether another add-on fits.
                if(item.GetComponent<Table3_Tomato>() != null || item.GetComponent<Table3_Corn>() !=null || item.GetComponent<Table3_Chicken>()!=null)
                {
                    if(stoves[a].GetComponent<Table3_SoupStove>().canAdOnAdded())
                    {
                        SoundManager._instance.itemTapSound(1f);
                        stoves[a].GetComponent<Table3_SoupStove>().addAdonInSoup(item);
                        return;
                    }
                }
            }
        }
        // The comparison uses Unity's object-to-bool check, so it is true when the item has no
        // Table3_Chicken component.
        if(item.GetComponent<Table3_Chicken>()==false)
         Destroy(item);
    }
}
