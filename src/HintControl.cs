/*
 * Shows up to four hint objects, each once, as mainT's local z passes 150, 380, 980 and 1600, and
 * sets PublicData.isGameSus true while one is open. A touch that begins closes the open hint and
 * clears the flag, but only once at least 1.5 of the hint's 2.5 seconds have passed.
 */
using UnityEngine;

public class HintControl : MonoBehaviour
{

    [SerializeField] private GameObject hintM1, hintM2, hintM3,hintM4;
    [SerializeField] private Transform mainT;
    private bool isHint1, isHint2, isHint3, isHint4;
    /// <summary>
    /// isHintShown flags stop each hint from reappearing; isHint flags mark which one is currently
    /// open.
    /// </summary>
    private bool isHintShown1, isHintShown2, isHintShown3, isHintShown4;
    private float hintTime;
    void Start()
    {
        hintM1.SetActive(false);
        hintM2.SetActive(false);
        hintM3.SetActive(false);
        hintM4.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (hintTime > 0) { hintTime -= Time.deltaTime; }
        // New hints are checked only while the flag is clear, so none appears while another is
        // open.
        if (!PublicData.isGameSus)
        {
            if (!isHintShown1)
            {
                if (mainT.localPosition.z > 150) { hintM1.SetActive(true); isHintShown1 = true; isHint1 = true;PublicData.isGameSus = true;hintTime = 2.5f; }

            }

            if (!isHintShown2)
            {
                if (mainT.localPosition.z > 380) { hintM2.SetActive(true); isHintShown2 = true; isHint2 = true; PublicData.isGameSus = true; hintTime = 2.5f; }

            }

            if (!isHintShown3)
            {
                if (mainT.localPosition.z > 980) { hintM3.SetActive(true); isHintShown3 = true; isHint3 = true; PublicData.isGameSus = true; hintTime = 2.5f; }

            }

            if (!isHintShown4)
            {
                if (mainT.localPosition.z > 1600) { hintM4.SetActive(true); isHintShown4 = true; isHint4 = true; PublicData.isGameSus = true; hintTime = 2.5f; }

            }
        }

        // Only the first touch's Began phase counts; held or moving touches do nothing.
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                CloseHint();
            }

        }
    }

    void CloseHint()
    {
        // hintTime starts at 2.5, so closing works after 1.5 seconds.
        if (hintTime < 1f)
        {
            if (isHint1) { PublicData.isGameSus = false; hintM1.SetActive(false); isHint1 = false; }
            else if (isHint2) { PublicData.isGameSus = false; hintM2.SetActive(false); isHint2 = false; }
            else if (isHint3) { PublicData.isGameSus = false; hintM3.SetActive(false); isHint3 = false; }
            else if (isHint4) { PublicData.isGameSus = false; hintM4.SetActive(false); isHint4 = false; }
        }
    }
}
