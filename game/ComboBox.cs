using UnityEngine;

/// <summary>
/// Drop-down list for OnGUI. The list hangs in the given rect; the button that opens it is one row
/// high just below the rect and shows the current pick. A click on the button opens the list below
/// it, headed by the button text, and a click on a row picks that row and closes the list. Rows are
/// drawn with the list style, listStyle.fixedHeight pixels high, in a scroll view.
/// </summary>
public class ComboBox
{
	private int selectedItemIndex;
	private bool isOpen;
	private Vector2 scrollPosition;

	public int GetSelectedItemIndex()
	{
		return selectedItemIndex;
	}

	/// <summary>
	/// Draws the control for this GUI event and returns the index of the picked entry, 0 until a
	/// row is picked.
	/// </summary>
	public int List(Rect rect, string buttonText, GUIContent[] listContent, GUIStyle listStyle)
	{
		float rowHeight = listStyle.fixedHeight > 0 ? listStyle.fixedHeight : 30;
		Rect buttonRect = new Rect(rect.x, rect.yMax, rect.width, rowHeight);
		GUIContent shown = isOpen ? new GUIContent(buttonText) : listContent[selectedItemIndex];
		if (GUI.Button(buttonRect, shown, listStyle))
			isOpen = !isOpen;
		if (isOpen)
		{
			Rect listRect = new Rect(rect.x, buttonRect.yMax, rect.width, ListHeight(buttonRect));
			Rect rowsRect = new Rect(0, 0, rect.width, rowHeight * listContent.Length);
			scrollPosition = GUI.BeginScrollView(listRect, scrollPosition, rowsRect);
			for (int i = 0; i < listContent.Length; i++)
			{
				if (GUI.Button(new Rect(0, i * rowHeight, rect.width, rowHeight), listContent[i], listStyle))
				{
					selectedItemIndex = i;
					isOpen = false;
				}
			}
			GUI.EndScrollView();
		}
		return selectedItemIndex;
	}

	/// <summary>
	/// The open list shows five rows at a time below the button.
	/// </summary>
	protected virtual float ListHeight(Rect buttonRect)
	{
		return 5 * buttonRect.height;
	}
}
