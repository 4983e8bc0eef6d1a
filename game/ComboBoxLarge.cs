using UnityEngine;

/// <summary>
/// The drop-down list of ComboBox, opening one tall list from the button down to the bottom of the
/// screen.
/// </summary>
public class ComboBoxLarge : ComboBox
{
	protected override float ListHeight(Rect buttonRect)
	{
		return Screen.height - buttonRect.yMax;
	}
}
