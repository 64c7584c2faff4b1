using UnityEngine;

//Played when its screen enters.
public class MenuItemEntryAnim : MenuItemAnim 
{
}
