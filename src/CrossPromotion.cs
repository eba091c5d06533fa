using UnityEngine;

/// <summary>
/// Another app promoted in the game: its images, store link and names.
/// </summary>
public class CrossPromotion
{
    public string imageUrl;
    public string iconUrl;
    public string storeLink;
    public string name;
    public string nameKo;

    public CrossPromotion(string imageUrl, string iconUrl, string storeLink, string name, string nameKo)
    {
        this.imageUrl = imageUrl;
        this.iconUrl = iconUrl;
        this.storeLink = storeLink;
        this.name = name;
        this.nameKo = nameKo;
    }

    /// <summary>
    /// Opens the app's store page.
    /// </summary>
    public void OnClick()
    {
        Application.OpenURL(storeLink);
    }
}
