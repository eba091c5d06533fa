/*
 * Builds a list of cross-promotion entries from '#'-separated strings and returns a random entry
 * on request. Init splits each string and chooses the store-link column by platform. It skips rows
 * with missing fields, starts caching both image URLs through AssetDownloader, and then adds the
 * entry.
 */
using System.Collections.Generic;
using Evvezo.Utils;
using UnityEngine;

public class CrossPromotionManager : Singleton<CrossPromotionManager> {
	private List<CrossPromotion> items;

	public List<CrossPromotion> Items {
		get { return items; }
	}

	public void Init(List<string> dataList) {
		// A null or empty list returns early and leaves any earlier items untouched.
		if (dataList == null || dataList.Count <= 0) return;
		
		if (items == null) {
			items = new List<CrossPromotion>(8);
		} else {
			items.Clear();
		}

		// On Android the link comes from column 3. On every other platform it comes from column 2.
		int storeIndex = Application.platform == RuntimePlatform.Android ? 3 : 2;
		
		
		
		foreach (string data in dataList) {
			string[] pieces = data.Split('#');
			
			// Index 5 is read below, so a row with fewer than six pieces is skipped.
			if(pieces.Length < 6) continue;
			
			string imgFeature = pieces[0];
			string imgIcon = pieces[1];
			string linkStore = pieces[storeIndex];
			string appNameEn = pieces[4];
			string appNameKo = pieces[5];
			
			if (string.IsNullOrEmpty(imgFeature) || string.IsNullOrEmpty(imgIcon) || string.IsNullOrEmpty(linkStore) || string.IsNullOrEmpty(appNameEn) || string.IsNullOrEmpty(appNameKo)) continue;

			CacheImage(imgFeature);
			CacheImage(imgIcon);
			
			items.Add(new CrossPromotion(imgFeature, imgIcon, linkStore, appNameEn, appNameKo));
		}
	}

	public CrossPromotion GetRandomItem()
	{
		// Returns null when Init never built a list or when no row passed the checks.
		return items == null || items.Count <= 0 ? null : items[Random.Range(0, items.Count)];
	}

	static void CacheImage(string url) {
		AssetDownloader.Instance.DownloadAndCacheAsset(url, 0, null, null, null, 15, false);
	}
}
