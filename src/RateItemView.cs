/*
 * One rating star: it toggles its highlight and, when tapped, passes its assigned index to
 * onStarClick if a handler is set.
 */
using System;
using UnityEngine;

public class RateItemView : MonoBehaviour
{
    [SerializeField]
    private GameObject starActive;

    private int index;

    public Action<int> onStarClick;

    public void RateActive(bool isActive){
        starActive.SetActive(isActive);
    }

    public void SetIndex(int _index){
        index = _index;
    }

    public void OnClickStar(){
        if(onStarClick != null){
            onStarClick.Invoke(index);
        }
    }
}
