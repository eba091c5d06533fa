/*
 * Holds a serializable snapshot of a player's cloud-saved progress. Create turns a parsed JSON
 * object graph back into text with MiniJSON and lets Unity's JsonUtility fill the public fields.
 * It returns null for null input or when either step throws. Equals compares a subset of fields
 * with a UserDataModel, pairing differently named counterparts such as diamonds with diamond.
 */
using Evvezo.PianoChallenge;
using MiniJSON;
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class CloudDataModel
{
	public string userId;
	public string userName;
	public string email;
	public int crowns;
	public int stars;
	public List<ScoreItemModel> highScores;
	public int exp;
	public int level;
	public int life;
	public int diamonds;
	public int boosterProtector;
	public int boosterSlowMotion;
	public int boosterNistro;
	public int playSongCount;
	public List<string> boughtSongs;
	public List<string> favoriteSongs;
	public double lifeCountDownStartTime;
	public string achievementPropertyCsv;
	public string achievementUnlockCsv;
	public int wins;
	public int loses;
	public int battleRating;
	public string lastSyncDevice;
	public int dataVersion;

	public CloudDataModel()
	{
	}

	public CloudDataModel(UserDataModel data) 
	{
	}

	public bool Equals(UserDataModel other)
	{
		if (other == null)
		{
			return false;
		}

		// Name, email, crowns, stars, exp, life, favourites and battle fields are not compared.
		// The two CSV strings use string.Equals, and bought songs go through a list-equality
		// helper.
		return level == other.level && diamonds == other.diamond 
			&& boosterProtector == other.boosterProtector && boosterSlowMotion == other.boosterSlowMotion && boosterNistro == other.boosterNistro
			&& playSongCount == other.playSongCount
			&& this.achievementPropertyCsv.Equals(other.achievementPropertiesValueCSV) 
			&& this.achievementUnlockCsv.Equals(other.achievementUnlockedAndClaimedCSV)
			&& PianoChallenges.Utils.ListsEqual(this.boughtSongs, other.listBoughtSongs)
			&& wins == other.wins && loses == other.loses;
	}

	public static CloudDataModel Create(object data)
	{
		if (data == null)
		{
			return null;
		}

		try
		{
			string json = Json.Serialize(data);
			return JsonUtility.FromJson<CloudDataModel>(json);
		}
		catch (Exception)
		{
			return null;
		}
	}
}
