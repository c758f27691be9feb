/*
 * A serving item that adds a Maker reference, sprite sets, a serving sprite and an unlock number,
 * with an empty upgradeItem hook.
 */
using UnityEngine;

public class ReadyToServeItems : OrderServingScript
{
    [Header("Maker")]
    public Maker maker;

    [Header("UI Stuff")]
    public Sprite[] upgradeImages;

    public Sprite[] upgradeTableImages;
    public Sprite servingImage;

    [Header("Other Variables")]
    public int unlockNumber;

    public virtual void upgradeItem() { }
}
