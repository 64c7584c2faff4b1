/*
 * Enumerations for game mode, game state and the leg-press cycle.
 */
using UnityEngine;

public enum GameMode
{
	_eNone,
	_eArcade,
	_eClassic,
}

public enum GameState
{
	_eNone,
	_eIdle,
	_eRunning,
	_ePause,
	_eGameOver,
}

/// <summary>
/// GamePlayScreen steps through LF, RB, RF, LB, and game over resets this to _edefault.
/// </summary>
public enum LegPressedState
{
	_edefault,
	_eLF,
	_eRB,
	_eRF,
	_eLB,
}
