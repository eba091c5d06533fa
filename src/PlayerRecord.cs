using System;
using UnityEngine;

/// <summary>
/// Contains basic info of single user and the user's highest score and number of crowns.
/// This is used to display the NOT My Tier record
/// </summary>
[Serializable]
public class PlayerRecord
{
    public string userId;
    public string userName;
    public int crowns;
    public int stars;
    public int value;
    public Sprite avatar;

    /// <summary>
    /// value is computed here, so later changes to crowns or stars need CalculateValue() to be
    /// called again.
    /// </summary>
    public PlayerRecord(string userId, string userName, int crowns, int stars)
    {
        this.userId = userId;
        this.userName = userName;
        this.crowns = crowns;
        this.stars = stars;
        CalculateValue();
    }

    public void CalculateValue()
    {
        value = CalculateValue(crowns, stars);
    }

    /// <summary>
    /// The player's own record carries the device id that the game signs in to Parse with.
    /// </summary>
    public bool IsMe
    {
        get { return userId == Evvezo.PianoChallenge.SystemHelper.deviceUniqueID; }
    }

    /// <summary>
    /// Crowns weigh 10000 stars each, e.g. 3 crowns and 250 stars -&gt; 30250; crowns dominate
    /// while stars stay below 10000.
    /// </summary>
    public static int CalculateValue(int crowns, int stars)
    {
        return crowns * 10000 + stars;
    }
}
