using UnityEngine;

public class InstructionScreen : GUIItemsManager 
{
	public GUITexture _goInstructionHolder;
 	public Texture2D[]_tgameInstruction;

	public GUIText text;
	void Start () 
	{
		//Init is called to initialize the common parameters of the class
		Init();
		// Texture 0 holds the arcade instructions and texture 1 the classic ones.
		if(GameManager._instance._egameMode == GameMode._eArcade)
		_goInstructionHolder.texture = _tgameInstruction[0];
		else
		_goInstructionHolder.texture = _tgameInstruction[1];
	}
	//called when a gui buttons are pressed
	public override void OnSelectedEvent(GUIItem item)
	{
			// Every selection plays the click, but only PlayBtn starts the exit.
			SoundPlayer._instance.PlaySound("button clik");
			if(item.name == "PlayBtn")
			{
				State=eGUI_ITEMS_MANAGER_STATE.Exiting;
				onExitCompleteCallBack = SelfDestroy;
			}
	}
	
	//Event when the exit animation is complete		
	public override void OnExitAnimationCompleted()
	{
		// The countdown starts only after the instructions have animated out.
		GamePlayScreen._gamePlayScreeInstance.CountDownBegins();
	}
	
	//destroy the screen when called
	void SelfDestroy()
	{
		Destroy(this.gameObject);
	}
}
