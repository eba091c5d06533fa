/*
 * Shows a random cross-promotion item's icon and localized title, and picks a new item each time
 * the view is enabled and after each click. While enabled, it listens on the message bus for
 * language changes and re-localizes the title.
 */
using Evvezo.Utils;
using Evvezo.Utils.MessageBus;
using UnityEngine;

public class CrossPromotionItemView : MonoBehaviour
{
	[SerializeField] private UI2DSprite icon;
	[SerializeField] private UILabel lblTitle;

	private CrossPromotion item;

	private void OnEnable()
	{
	    SingletonMono<MessageBus>.Instance.Subscribe(MessageBusType.LanguageChanged, OnLanguageChanged);
		Randomize();
	}

	private void OnDisable()
	{
	    SingletonMono<MessageBus>.Instance.Unsubscribe(MessageBusType.LanguageChanged, OnLanguageChanged);
	}

	/// <summary>
	/// Randomize also calls this directly with a null message; with no item, the label keeps its
	/// current text.
	/// </summary>
	private void OnLanguageChanged(Message msg)
    {
		if (item == null) return;
		lblTitle.text = Localization.Get(item.name);
    }

	public bool Randomize()
	{
		item = CrossPromotionManager.Instance.GetRandomItem();
		// With no item from the manager, this returns false and leaves the icon and title as they
		// were.
		if (item == null) return false;

        PianoChallenges.Utils.DownloadSprite(item.iconUrl, (Sprite sprite) =>
        {
            icon.sprite2D = sprite;
        });

        OnLanguageChanged(null);
		return true;
	}

	public void OnClickPlay()
	{
		if (item != null) item.OnClick();
		// A new item is drawn even when there was none to click.
		Randomize();
	}
}
