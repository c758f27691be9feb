/*
 * Keeps one object alive across scene loads whose properties are running achievement and mission
 * totals, stored in PlayerPrefs under keys from GameConstants. Awake puts the first instance in
 * the static field and removes later copies, and DontDestroyOnLoad keeps the object between
 * scenes. Every property reads its own key with a default of 0. Its setter adds the assigned value
 * to the stored total rather than replacing it.
 */
using UnityEngine;
public class AchievmentAndMissionHandler : MonoBehaviour
{
    /// <summary>
    /// Set by the first Awake and null until that runs, so code that reads it earlier gets null.
    /// </summary>
    public static AchievmentAndMissionHandler instance;
    private void Awake()
    {
        // A later copy destroys its own GameObject, so the static reference stays on the first
        // one.
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);
    }
    public int NON_STOP_COOKING_CHEF
    {
        // Reading a key that was never written returns 0.
        get { return PlayerPrefs.GetInt(GameConstants.Nonstop_Cooking_Chef, 0); }
        // Assignment adds to the stored total. With 5 stored, assigning 3 stores 8. Compound += 1
        // first reads 5 and then passes 6, so it stores 5 + 6 = 11.
        set { PlayerPrefs.SetInt(GameConstants.Nonstop_Cooking_Chef, (PlayerPrefs.GetInt(GameConstants.Nonstop_Cooking_Chef, 0) + value)); }
    }
    public int OUT_OF_COINS
    {
        get { return PlayerPrefs.GetInt(GameConstants.Out_of_Coins, 0); }
        set { PlayerPrefs.SetInt(GameConstants.Out_of_Coins, (PlayerPrefs.GetInt(GameConstants.Out_of_Coins, 0) + value)); }
    }
    public int GOOD_DAY
    {
        get { return PlayerPrefs.GetInt(GameConstants.Good_Day, 0); }
        set { PlayerPrefs.SetInt(GameConstants.Good_Day, (PlayerPrefs.GetInt(GameConstants.Good_Day, 0) + value)); }
    }
    public int BEING_LAZY
    {
        get { return PlayerPrefs.GetInt(GameConstants.Being_Lazy, 0); }
        set { PlayerPrefs.SetInt(GameConstants.Being_Lazy, (PlayerPrefs.GetInt(GameConstants.Being_Lazy, 0) + value)); }
    }
    public int CUSTOMER_SATISFACTION
    {
        get { return PlayerPrefs.GetInt(GameConstants.Customers_Satisfaction, 0); }
        set { PlayerPrefs.SetInt(GameConstants.Customers_Satisfaction, (PlayerPrefs.GetInt(GameConstants.Customers_Satisfaction, 0) + value)); }
    }
    public int CUSTOMER_BONUS
    {
        get { return PlayerPrefs.GetInt(GameConstants.Bonus_Customer, 0); }
        set { PlayerPrefs.SetInt(GameConstants.Bonus_Customer, (PlayerPrefs.GetInt(GameConstants.Bonus_Customer, 0) + value)); }
    }
    public int FOOD_ON_FIRE
    {
        get { return PlayerPrefs.GetInt(GameConstants.Food_on_Fire, 0); }
        set { PlayerPrefs.SetInt(GameConstants.Food_on_Fire, (PlayerPrefs.GetInt(GameConstants.Food_on_Fire, 0) + value)); }
    }
    public int REWARDED_CHEF
    {
        get { return PlayerPrefs.GetInt(GameConstants.Rewarded_Chef, 0); }
        set { PlayerPrefs.SetInt(GameConstants.Rewarded_Chef, (PlayerPrefs.GetInt(GameConstants.Rewarded_Chef, 0) + value)); }
    }
    public int HOT_SUMMER_COLD_WINTER
    {
        get { return PlayerPrefs.GetInt(GameConstants.Hot_Summer_Cold_Winter, 0); }
        set { PlayerPrefs.SetInt(GameConstants.Hot_Summer_Cold_Winter, (PlayerPrefs.GetInt(GameConstants.Hot_Summer_Cold_Winter, 0) + value)); }
    }
    public int FAMOUS_RESTAURANT_IN_TOWN
    {
        get { return PlayerPrefs.GetInt(GameConstants.Famous_Restaurant_in_Town, 0); }
        set { PlayerPrefs.SetInt(GameConstants.Famous_Restaurant_in_Town, (PlayerPrefs.GetInt(GameConstants.Famous_Restaurant_in_Town, 0) + value)); }
    }
    public int POPULAR_RESTAURANT
    {
        get { return PlayerPrefs.GetInt(GameConstants.Popular_Restaurant, 0); }
        set { PlayerPrefs.SetInt(GameConstants.Popular_Restaurant, (PlayerPrefs.GetInt(GameConstants.Popular_Restaurant, 0) + value)); }
    }
    public int DELICIOUS_CRABS
    {
        get { return PlayerPrefs.GetInt(GameConstants.Delicious_Crabs, 0); }
        // Like the other setters, the sum is not clamped, so assigning a negative amount lowers
        // the stored total.
        set { PlayerPrefs.SetInt(GameConstants.Delicious_Crabs, (PlayerPrefs.GetInt(GameConstants.Delicious_Crabs, 0) + value)); }
    }
}
