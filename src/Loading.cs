using UnityEngine;

/// <summary>
/// Loading scene: loads the level named in levelName when the scene starts.
/// </summary>
public class Loading : MonoBehaviour {
    public static string levelName;

    void Start()
    {
        Application.LoadLevel(levelName);
    }
}
