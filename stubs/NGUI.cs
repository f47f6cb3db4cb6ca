// Stand-in for the NGUI widgets these scripts use, which NuGet doesn't serve: only the members they call,
// and the click that the scene wires. Not NGUI.
using System;
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
}

public class UIButton : MonoBehaviour
{
	// Set only while a click is dispatched.
	public static UIButton current;
	public string normalSprite;
	public Action onClick;

	void OnClick()
	{
		current = this;
		onClick();
		current = null;
	}
}
