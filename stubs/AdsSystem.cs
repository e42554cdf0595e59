// Stand-in for the game's ad service, which is not rebuilt here: Setup starts nothing.
public static class AdsSystem
{
    public static void Setup()
    {
    }
}
