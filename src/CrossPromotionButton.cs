/*
 * Displays one cross-promotion entry: Init binds the drag handler to a scroll view and starts
 * downloading the entry's image, and a click hands off to the entry's own OnClick.
 */
using UnityEngine;

public class CrossPromotionButton : MonoBehaviour
{
	[SerializeField] protected UI2DSprite image;
	[SerializeField] protected UIDragScrollView dragScrollView;

    protected CrossPromotion promotedItem;

    public void Init(CrossPromotion item, UIScrollView scrollview = null)
    {
        dragScrollView.scrollView = scrollview;
        promotedItem = item;

        // The sprite is assigned when the download callback runs, so the image keeps its old
        // sprite until then.
        PianoChallenges.Utils.DownloadSprite(item.imageUrl, (Sprite sprite) =>
        {
            image.sprite2D = sprite;
        });
    }

    public virtual void OnClickPlay () {
        promotedItem.OnClick();
	}
}
