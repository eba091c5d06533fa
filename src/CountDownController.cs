/*
 * Shows a 3-2-1 countdown and then the start graphic, each for one second, then raises
 * countDownCompleted and logs an analytics event. Before each number it hides every countdown
 * sprite, then shows countDownSprite[2], [1] and [0] in turn, so the array needs at least three
 * entries.
 */
using Evvezo.Utils;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CountDownController : MonoBehaviour
{

    public System.Action countDownCompleted;

    public GameObject[] countDownSprite;
    public GameObject start;
    public bool test = false;

    private void Update()
    {
        // Ticking test in the inspector starts one countdown on the next frame, and the flag then
        // clears itself.
        if (test)
        {
            StartCountDown(3);
            test = false;
        }
    }

    public void StartCountDown(int timeCountDown)
    {
        StartCoroutine(IECountDown(timeCountDown));
    }

    IEnumerator IECountDown(int timeCountDown)
    {
        int countdownCurr = 3;
        start.gameObject.SetActive(false);
        while (countdownCurr > 0)
        {
            foreach (var i in countDownSprite)
            {
                i.gameObject.SetActive(false);
            }
            countDownSprite[countdownCurr - 1].gameObject.SetActive(true);
            countdownCurr--;

            yield return new WaitForSeconds(1f);
        }
        foreach (var i in countDownSprite)
        {
            i.gameObject.SetActive(false);
        }
        start.gameObject.SetActive(true);
        yield return new WaitForSeconds(1f);
        start.gameObject.SetActive(false);
        if (countDownCompleted != null)
        {
            countDownCompleted.Invoke();
        }
        AnalyticsHelper.Instance.LogTimeReadySongToBattleReady();
    }
}
