/*
 * Switches the home screen between panels tagged with a GroupHomeSceneType. OpenPanel shows every
 * matching panel, records the current and last types, tells SceneManager, logs the change and
 * hides other active panels. OpenPanelAnim raises onPanelChange, waits 0.12 s, then switches. It
 * ignores requests while a switch is pending or when the panel is already shown.
 */
using Evvezo.PianoChallenge;
using MovementEffects;
using System.Collections.Generic;
using UnityEngine;

public class GroupHomeSceneManager : SingletonMono<GroupHomeSceneManager>
{
    public GroupPanel[] groupPanel;

    [HideInInspector]
    public GroupHomeSceneType currentPanel = GroupHomeSceneType.None;
    [HideInInspector]
    public GroupHomeSceneType lastPanel = GroupHomeSceneType.None;

    public event System.Action<GroupHomeSceneType> onPanelChange;
    /// <summary>
    /// Cleared for the 0.12 s wait in IEOpenPanel, so a second tap can't start an overlapping
    /// switch.
    /// </summary>
    private bool canChangeScene = true;

    public void OpenPanel(GroupHomeSceneType type)
    {
        for (int i = 0; i < groupPanel.Length; i++)
        {
            if (groupPanel[i].type == type)
            {
                // If two panels share a type, this runs once per match, so lastPanel ends up equal
                // to the type.
                lastPanel = currentPanel;
                currentPanel = type;
                SingletonMono<SceneManager>.Instance.currentGroupHomeUI = type;
                groupPanel[i].gameObject.SetActive(true);
                Evvezo.Utils.AnalyticsHelper.Instance.LogOpenScene(type.ToString(), false);
            }
            else if (groupPanel[i].gameObject.activeInHierarchy)
            {
                groupPanel[i].gameObject.SetActive(false);
            }
        }
    }

    public void OpenPanelAnim(GroupHomeSceneType type)
    {
        if (canChangeScene && currentPanel != type)
        {
            Timing.RunCoroutine(IEOpenPanel(type));
        }
    }

    IEnumerator<float> IEOpenPanel(GroupHomeSceneType panel)
    {
        canChangeScene = false;
        if (onPanelChange != null)
        {
            onPanelChange(panel);
        }

        yield return Timing.WaitForSeconds(0.12f);
        OpenPanel(panel);
        canChangeScene = true;
    }
}
