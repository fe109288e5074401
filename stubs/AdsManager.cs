// Stand-in for the game's ad service: it reaches no ad network, prints each interstitial ad
// request and counts them.
using System;

public class AdsManager
{
    public static AdsManager Instance = new AdsManager();

    public int Requests;

    public void ShowHeyzappadd()
    {
        Requests++;
        Console.WriteLine("Interstitial ad requested");
    }
}
