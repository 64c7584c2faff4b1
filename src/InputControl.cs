using UnityEngine;

//Takes the presses on the four leg buttons during the race.
public class InputControl : MonoBehaviour 
{
	GameObject[] mLegBtns;
	
	//the leg buttons in the order LF, RB, RF, LB
	public void Init()
	{
		mLegBtns = GamePlayScreen._gamePlayScreeInstance._goLegBtn;
	}
	
	void Update()
	{
		GameManager gameManager = GameManager._instance;
		if(!Input.GetMouseButtonDown(0) || (gameManager._eGameState != GameState._eIdle && gameManager._eGameState != GameState._eRunning))
			return;
		for(int i = 0; i < mLegBtns.Length; i++)
		{
			// Only the expected leg counts, a wrong one does nothing.
			if(gameManager._eLegPressedState == (LegPressedState)(i + 1) && mLegBtns[i].guiTexture.HitTest(Input.mousePosition))
			{
				HorseHandler._instance.Stride();
				// In arcade the leg is pressed in time for this stride, in classic the next leg is expected.
				if(gameManager._egameMode == GameMode._eArcade)
					gameManager._eLegPressedState = LegPressedState._edefault;
				else
					GamePlayScreen._gamePlayScreeInstance.TriggerStateChange();
				return;
			}
		}
	}
}
