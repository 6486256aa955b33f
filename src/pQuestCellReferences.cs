/*
 * Holds scene-assigned links to one quest card cell's labels and sprites so other code need not
 * search the hierarchy; it has no behaviour of its own.
 */
using UnityEngine;

/// <summary>
/// The widgets of one quest card cell.
/// </summary>
public class pQuestCellReferences : MonoBehaviour
{
	public UILabel cell_Descripton;
	public UILabel costLabel;
	public UISprite greenTick;
	public UISprite CompeltedImage;
	public UISprite prizeImage;
	public UISprite buckImage;
	public UISprite goldBarImage;
	public UISprite coinImage;
	public UISprite chipImage;
	public UISprite Diamondimage;
	public UISprite SpecialImage;
	public GameObject[] StarObjects;
	/// <summary>
	/// Each serialized star array takes its length from the scene; nothing here keeps them the same
	/// size.
	/// </summary>
	public UISprite[] star1;
	public UISprite[] star2;
	public UISprite[] star3;
	public UISprite[] star4;
	public UISprite[] star5;
	public UISprite[] star6;
	public UISprite[] star7;
	public UISprite[] star8;
}
