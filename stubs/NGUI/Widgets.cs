// Stands in for the NGUI UI library: UIRect, UIWidget, the sprites, UITexture and UILabel (nothing is drawn).
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }
}

public class UIWidget : UIRect
{
    Color widgetColor = Color.white;

    public Color color
    {
        get { return widgetColor; }
        set { widgetColor = value; }
    }

    /// <summary>The alpha of color.</summary>
    public override float alpha
    {
        get { return widgetColor.a; }
        set { widgetColor.a = value; }
    }

    public int depth { get; set; }

    public int width { get; set; } = 100;

    public int height { get; set; } = 100;
}

public class UIBasicSprite : UIWidget
{
}

public class UISprite : UIBasicSprite
{
    public string spriteName { get; set; }
}

public class UI2DSprite : UIBasicSprite
{
    public Sprite sprite2D { get; set; }
}

public class UITexture : UIBasicSprite
{
    public Texture mainTexture { get; set; }
}

public class UILabel : UIWidget
{
    public string text { get; set; } = "";
}
