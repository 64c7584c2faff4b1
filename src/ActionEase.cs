/*
 * Enumerations naming an action's run state and its easing curve and direction.
 */
using UnityEngine;

public enum ActionState
{
	ActionNotRunning,
	ActionRun,
	ActionPause,
	ActionComplete,
}

public enum EaseActionType
{
	EaseNone,
	EaseNormal,
	EaseCubic,
	EaseExponential,
	EaseElastic	,
}

public enum EaseType
{
	EaseIn,
	EaseOut,
	EaseInOut,
}
