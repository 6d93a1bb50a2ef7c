using UnityEngine;

/// <summary>
/// The player's car. Only the state the menus read and write is here.
/// </summary>
public class JControlledCar : MonoBehaviour {
    public static int currentlevel;
    public static bool started;
}
