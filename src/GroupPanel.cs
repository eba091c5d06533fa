/*
 * Tags a panel with the type GroupHomeSceneManager matches on.
 */
using UnityEngine;

public class GroupPanel : MonoBehaviour
{
    public GroupHomeSceneType type;
}
