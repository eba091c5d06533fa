/*
 * UIToggle subclass holding a sprite and its normal and toggled names.
 */
using UnityEngine;

public class UIToggleSprite : UIToggle
{

    public UISprite sprite;
    public string normalSpriteName;
    public string toggledSpriteName;

    void Update()
    {

    }
}
