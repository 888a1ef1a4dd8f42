using UnityEngine;

public class MenuSceneMainControl : MonoBehaviour
{
    /// <summary>
    /// Set together with screenResSetType; the example and tests set both.
    /// </summary>
    public static bool isScreenResSetted;
    //1: resolution set to 0.7 of the screen's, 2: to 0.85
    public static int screenResSetType;
}
