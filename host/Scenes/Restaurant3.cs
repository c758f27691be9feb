// Scene 4, restaurant 3 (gpNumber 2), on the shared restaurant of RestaurantScenes.
public static class Restaurant3
{
    public static void Build()
    {
    }
}
