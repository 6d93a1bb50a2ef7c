using UnityEngine;

/// <summary>
/// Game settings. mee points at the instance once its object wakes, so other scripts can reach it.
/// </summary>
public class GameConfigs : MonoBehaviour {
    public static GameConfigs mee;

    void Awake()
    {
        mee = this;
    }

    public void ShowAd()
    {
        AdNetwork.ShowAd();
    }
}
