using UnityEngine;

public class PromptBox : MonoBehaviour {
	UIRoot uiRoot;
	public UISprite spriteBg;
	public UILabel labelContain;

	public TweenAlpha tweenAnm;

	public void init(string text)
	{
		labelContain.text = text;

		// Labels wider than 700 get wrapped to 700 and grow in height instead.
		if (labelContain.width > 700) 
		{
			labelContain.overflowMethod = UILabel.Overflow.ResizeHeight;
			labelContain.width = 700;
		}

		// The background pads the label by 60 horizontally and 50 vertically, e.g. 300x40 text
		// gives a 360x90 box.
		spriteBg.width = (int)labelContain.localSize.x + 60;
		spriteBg.height = (int)labelContain.localSize.y + 50;
	
		// The prefab wires the fade's end to onFinish, so the box goes once it has faded; no prefab
		// exists here, so the wiring is made in code.
		EventDelegate.Add(tweenAnm.onFinished, onFinish, true);
		tweenAnm.Play();
	}
	
	// Update is called once per frame
	protected void Update () {
		// On mobile only the first touch's Began phase closes the notice.
		if( Application.platform == RuntimePlatform.Android ||
		   Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if( Input.touchCount >0 && Input.GetTouch(0).phase ==  TouchPhase.Began)
			{
				onFinish();
			}
		}
		else if( Input.GetMouseButtonDown(0))
		{
			onFinish();
		}
	}

	public void onFinish()
	{
		// Detaching before Destroy removes the box from the hierarchy at once, since Destroy only
		// acts at frame end.
		this.transform.parent = null;
		GameObject.Destroy(gameObject);
	}
}
