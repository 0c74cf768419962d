/*
 * Places road segments end to end along the z axis each time an AddRoad message arrives, such as
 * the one Road sends. Start loads ten prefabs from Resources/Road and must run before any AddRoad
 * arrives. curPo is the index of the next segment: it sets the z position (curPo * 40) and picks
 * the prefab, and it goes up by one per segment.
 */
using UnityEngine;

public class RoadManager : MonoBehaviour
{
    private Object road1_Ob;
    private Object road2_Ob;
    private Object road3_Ob;
    private Object road4_Ob;
    private Object road5_Ob;
    private Object road6_Ob;
    private Object road7_Ob;
    private Object road8_Ob;
    private Object road9_Ob;
    private Object road10_Ob;

    public int curPo = 10;

    void Start()
    {
        road1_Ob = Resources.Load("Road/Road1");
        road2_Ob = Resources.Load("Road/Road2");
        road3_Ob = Resources.Load("Road/Road3");
        road4_Ob = Resources.Load("Road/Road4");
        road5_Ob = Resources.Load("Road/Road5");
        road6_Ob = Resources.Load("Road/Road6");
        road7_Ob = Resources.Load("Road/Road7");
        road8_Ob = Resources.Load("Road/Road8");
        road9_Ob = Resources.Load("Road/Road9");
        road10_Ob = Resources.Load("Road/Road10");
    }

    void AddRoad()
    {
        // Each prefab covers 40 indices in a row, and the cycle repeats every 400: curPo 10 gives
        // t 0 (Road1 at z 400), curPo 45 gives t 1 (Road2 at z 1800), and curPo 400 wraps back to
        // Road1.
        AddR(curPo % 400 / 40);

        ++curPo;
    }

    void AddR(int t)
    {
        switch (t)
        {
            case 0:
                Instantiate(road1_Ob, new Vector3(0, 0, curPo * 40), Quaternion.identity);
                break;
            case 1:
                Instantiate(road2_Ob, new Vector3(0, 0, curPo * 40), Quaternion.identity);
                break;
            case 2:
                Instantiate(road3_Ob, new Vector3(0, 0, curPo * 40), Quaternion.identity);
                break;
            case 3:
                Instantiate(road4_Ob, new Vector3(0, 0, curPo * 40), Quaternion.identity);
                break;
            case 4:
                Instantiate(road5_Ob, new Vector3(0, 0, curPo * 40), Quaternion.identity);
                break;
            case 5:
                Instantiate(road6_Ob, new Vector3(0, 0, curPo * 40), Quaternion.identity);
                break;
            case 6:
                Instantiate(road7_Ob, new Vector3(0, 0, curPo * 40), Quaternion.identity);
                break;
            case 7:
                Instantiate(road8_Ob, new Vector3(0, 0, curPo * 40), Quaternion.identity);
                break;
            case 8:
                Instantiate(road9_Ob, new Vector3(0, 0, curPo * 40), Quaternion.identity);
                break;
            case 9:
                Instantiate(road10_Ob, new Vector3(0, 0, curPo * 40), Quaternion.identity);
                break;

            // Reached only when curPo is negative, because C# % keeps the sign of curPo. No
            // segment is placed, but curPo still goes up.
            default:
                break;
        }
    }
}
