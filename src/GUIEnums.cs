/*
 * Enumerations for GUI fades, alignment, item kinds, scrolling and the lifecycle states that
 * screens drive.
 */
using UnityEngine;

public enum eFadeConditions
{
	NoFade,
	FadeInOnly,
	FadeOutOnly,
	FadeInAndOut,
}

public enum eGUIAlignment
{
	Align_None,
	Align_Center,
	Align_Up,
	Align_Down,
}

/// <summary>
/// Most screens act on buttons only while Settled, and set Exiting to start leaving.
/// </summary>
public enum eGUI_ITEMS_MANAGER_STATE
{
	Enter,
	Settled,
	Exiting,
	ExitComplete,
}

public enum eGUI_ITEM_TYPE
{
	Item,
	Image,
	Text,
	Button,
	AnimatingImage,
}

public enum eScrollState
{
	Scorll_Selected,
	Scorll_Moved,
	Scorll_Thrown,
	Scorll_HitBound,
	Scorll_Settled,
}

public enum eScrollType
{
	ScorllNone,
	ScorllVertical,
	ScorllHorizontal,
	ScorllAll,
}
