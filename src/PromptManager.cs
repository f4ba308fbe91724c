/*
 * Shows one prompt box at a time under the scene's UIRoot. showPrompt closes any current box,
 * finds the root by tag once, and then loads the prompt prefab, parents it to the root and
 * initialises it with the text.
 */
using UnityEngine;

public class PromptManager :Singleton<PromptManager>
{
	UIRoot uiRoot;
	PromptBox box;
	public PromptManager ()
	{

	}

	public void showPrompt(string text)
	{
		// Closing the old box first keeps only one prompt on screen.
		destroy ();

		if (uiRoot == null)
		{
			if( GameObject.FindGameObjectWithTag("UIRoot")!=null)
				uiRoot = GameObject.FindGameObjectWithTag("UIRoot").GetComponent<UIRoot>();
		}

		if ( uiRoot == null)
		{
			return;
		}

		GameObject downloadboxPerfab = Resources.Load<GameObject>("GUI/Prefabs/UIPromptBox");

		// 显示弹窗
		GameObject gobox = GameObject.Instantiate(downloadboxPerfab) as GameObject;
		gobox.transform.parent = uiRoot.transform;
		gobox.transform.localScale = new Vector3(1,1,1);
		
		box = gobox.GetComponent<PromptBox>();
		box.init(text);
	}

	public void SetPos(int x , int y)
	{
		box.transform.localPosition = new Vector3 (x, y, box.transform.localPosition.z);
	}

	public void destroy()
	{
		if ( box)
		{
			box.onFinish();
		}
	}
}
