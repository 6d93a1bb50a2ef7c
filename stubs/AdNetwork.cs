// Stand-in for the ad network the game asks for ads: it shows nothing and prints "ad shown" each time.
using System;

public static class AdNetwork {
    public static void ShowAd()
    {
        Console.WriteLine("ad shown");
    }
}
