using Belsavel.Game;
using UnityEngine;

namespace Belsavel.GameEditor
{
public class EditorTileFactory : AppTileFactory 
{
	/// <summary>
	/// Two mining types get editor subclasses so the level editor can use them; every other type
	/// keeps the base behavior.
	/// </summary>
	protected override void SetTilePrimaryProperty(TilePrimaryPropertyType type, Tile t) 
	{
		switch(type){
		// For the EditorTilePrimaryPropertyBreakableMiningRecipe to work, I need its mergeRecipe property to access 
		// the level editor's level model. Therefore, creating this overwrite.
		case TilePrimaryPropertyType.BreakableMiningRecipe: 
			t.PrimaryProperty = new EditorTilePrimaryPropertyBreakableMiningRecipe();
			break;
		case TilePrimaryPropertyType.SuperBreakableMining:
			t.PrimaryProperty = new EditorTilePrimaryPropertySuperBreakableMiningRecipe();
			break;
		default:
			base.SetTilePrimaryProperty(type, t);
			break;
		}
	}
}
}
