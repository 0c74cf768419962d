using UnityEngine;

public class PublicData
{
    /// <summary>
    /// The run is paused while this is true: the runner, the turning doors and new hints wait.
    /// </summary>
    public static bool isGameSus;
}
