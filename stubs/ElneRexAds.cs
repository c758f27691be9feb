// Stand-in for the ElneRex ads service (banner and interstitial ads): it prints what it would show.
// A component, so the main menu's `ads` object can carry it as the scene does; the calls are static.
using UnityEngine;

public class ElneRexAds : MonoBehaviour
{
    public enum BannerPosition
    {
        BottomSmart
    }

    public static void ShowBanner(BannerPosition position)
    {
        Player.Output("[ads] banner at " + position);
    }

    public static void Hide_Banner()
    {
        Player.Output("[ads] banner hidden");
    }

    public static void Show_Interstatial()
    {
        Player.Output("[ads] interstitial");
    }

    /// <summary>A rewarded video: printed, then watched to the end, so the scene's reward handler runs.</summary>
    public static void Show_RewardedVideo(System.Action onWatched)
    {
        Player.Output("[ads] rewarded video watched");
        onWatched();
    }
}
