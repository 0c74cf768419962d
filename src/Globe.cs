/*
 * Holds one static string, loadName, reachable without an instance.
 */
using UnityEngine;

public class Globe
{
    public static string loadName;
}
