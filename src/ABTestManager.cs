/*
 * Gives one lazily created shared instance that assigns each named experiment a variant index kept
 * in PlayerPrefs and logs the chosen option to analytics. Practice mode always reads as disabled,
 * whatever PracticeMode holds.
 */
using Evvezo.Utils;
using UnityEngine;

internal class ABTestManager {
    private static ABTestManager instance;
    private const string PRACTICE_MODE = "Practice Mode";

    private ABTestManager() {}

    public static ABTestManager Instance {
        get {
            if (instance == null)
            {
                instance = new ABTestManager();
            }
            return instance;
        }
    }

    public int PracticeMode;

    public bool PracticeModeEnabled
    {
        get
        {
            return false;
        }
    }

    public void Initialize() {
        LogInfo();
    }

    public void LogInfo() {
    }

    private int LoadOption(string name, string[] options) {
        int option = PlayerPrefs.GetInt(name, -1);
        // A missing key yields -1, and a stored index outside options also triggers a fresh pick;
        // Random.Range excludes its upper bound, so three options give 0 to 2, which is saved for
        // later runs.
        if (option < 0 || option >= options.Length) {
            option = Random.Range(0, options.Length);
            PlayerPrefs.SetInt(name, option);
        }
        AnalyticsHelper.Instance.LogABTest(name, options[option]);
        return option;
    }
}
