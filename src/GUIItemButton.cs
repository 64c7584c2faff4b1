using UnityEngine;

//A button that shows its selected texture while pressed.
public class GUIItemButton : GUIItem 
{
	public Texture2D _texNormalState;
	public Texture2D _texSelectedState;
	public Texture2D _texHoverState;
	
	public override void OnPressed(bool pressed)
	{
		Texture2D tex = pressed ? _texSelectedState : _texNormalState;
		// A button with no state textures keeps its own.
		if(tex != null)
			guiTexture.texture = tex;
	}
}
