using UnityEngine;


/// <summary>
/// Shows a text label and plays its show animation; the label stays hidden until Show is called and
/// is hidden again by Hide or OnShowCompelete.
/// </summary>
public class TextArea : MonoBehaviour {

	public UILabel lable;
	Animator animator;

	// Use this for initialization
	void Start () {
		animator = GetComponent<Animator>();
		lable.gameObject.SetActive(false);
	}

	public void Show(string text)
    {
		lable.text = text;
		lable.gameObject.SetActive(true);
		// Restarts the state from normalized time 0 on layer 0, so repeated calls replay it from
		// the start.
		animator.Play("TextAreaShow", 0,0.0f);

	}


	public void Hide()
    {
		lable.gameObject.SetActive(false);
	}

	public void OnShowCompelete()
    {
		// Same effect as Hide.
		lable.gameObject.SetActive(false);
	}
}
