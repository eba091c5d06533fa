/*
 * Fills a scroll grid with one button per cross-promotion item, reusing the serialized pool
 * buttons before cloning the itemCross template, then enables the grid's UIGrid component.
 */
using System.Collections.Generic;
using Evvezo.PianoChallenge;
using UnityEngine;

public class CrossPromotionPopup : SSController {

	[SerializeField]
	private CrossPromotionButton itemCross;
	[SerializeField]
	private Transform grid;
	[SerializeField]
	private UIScrollView scrollView;

	[SerializeField]
	CrossPromotionButton[] pool;

	public override void Start ()
	{
		InitListItemCross ();
	}

	void InitListItemCross ()
	{
		List<CrossPromotion> crossPromotions = Singleton<CrossPromotionManager>.Instance.Items;

		for (int i = 0; i < crossPromotions.Count; i++) {
			CrossPromotionButton h;
			// Pool entries are reused in order and activated, and items past the pool are cloned,
			// so 3 pooled buttons and 5 items give two new instances.
			if (i < pool.Length) {
				h = pool [i];
				h.gameObject.SetActive (true);
			} else {
				h = Instantiate<CrossPromotionButton> (itemCross);
			}

			h.Init (crossPromotions [i], scrollView);
			h.transform.SetParent (grid);
			h.transform.localPosition = Vector3.zero;
			h.transform.localScale = Vector3.one;
		}

		grid.GetComponent<UIGrid>().enabled = true;
	}

	public void OnClickClose ()
	{
		SingletonMono<SceneManager>.Instance.CloseScene ();
	}
}
