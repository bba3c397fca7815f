using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game 
{
	/// <summary>
	/// What a tile carries beside its primary property: nothing, a butterfly or a replay event
	/// token.
	/// </summary>
	public enum TileSecondaryPropertyType
	{
		None,
		Butterfly,
		ReplayEventToken
	}

	/// <summary>
	/// A tile waiting to be removed from a slot.
	/// </summary>
	public struct PendingRemoval
	{
		public TileSlot slot;
		public IRecipeIngredient recipeIngredient;
		public MatchedTiles match;
		/// <summary>
		/// The position of this removal in its batch.
		/// </summary>
		public int index;
		/// <summary>
		/// True when the tile was sent out by a vortex.
		/// </summary>
		public bool emittedFromVortex;
	}

	/// <summary>
	/// The main property of a tile, with its removal effects and landing sound.
	/// </summary>
	public interface ITilePrimaryProperty : ITileProperty
	{
		TilePrimaryPropertyType PropertyType();
		List<ParticleDescriptor> RemovalParticles { get; }
		string LandingSFXName { get; }
		/// <summary>
		/// Called when the tile becomes active or not.
		/// </summary>
		void TileActivationDidChange(bool active);
	}

	/// <summary>
	/// A secondary tile property.
	/// </summary>
	public interface ITileSecondaryProperty : ITileProperty
	{
		TileSecondaryPropertyType PropertyType();
	}

	/// <summary>
	/// Behaviour of a tile: matching, falling, swapping and removal.
	/// </summary>
	public interface ITileProperty
	{
		IRecipeIngredient RecipeIngredient { get; }
		/// <summary>
		/// Set up from a message, then build the game object.
		/// </summary>
		void SetupWithMessage(ProtobufMessage msg);
		/// <summary>
		/// The previous primary property is passed in so state can carry over.
		/// </summary>
		void SetupGameObject(Tile parent, ITileProperty previousPrimaryProperty);
		/// <summary>
		/// Flags say whether removal scores, counts for a recipe or came from a blast.
		/// </summary>
		void DestroyGameObject(bool shouldScore = false, bool isRecipe = false, bool isBlastRemoval = false);
		/// <summary>
		/// A copy of the tile state as a message.
		/// </summary>
		ProtobufMessage MessageCopy();
		/// <summary>
		/// Returns whether the match changed this tile.
		/// </summary>
		bool UpdateWithMatch(Tile t, MatchedTiles match, float delay);
		/// <summary>
		/// Called when a match happens next to this tile.
		/// </summary>
		void UpdateWithAdjacentMatch(Tile t, float delay);

		/// <summary>
		/// Returns if the tile can be removed or not
		/// </summary>
		bool CanBeRemoved();

		/// <summary>
		/// Returns true if the tile can fall. This can be based on the state of the tile.
		/// </summary>
		bool CanFall();

		/// <summary>
		/// Returns true if this tile can be swapped. This can be based on the state of the tile
		/// </summary>
		bool CanBeSwapped();

		/// <summary>
		/// Returns if a tile can match with another tile or not. This can be based on states of both tiles.
		/// </summary>
		bool CanMatchWith(Tile t);

		/// <summary>
		/// Returns if a tile is affected by a boost or not
		/// </summary>
		bool AffectedByBoost(BonusType bonusType);

		/// <summary>
		/// Returns if a tile is affected by a special tile being placed on it or not
		/// </summary>
		bool AffectedBySpecialTileType(SpecialTileType specialTileType);

		/// <summary>
		/// Returns if a tile is affected by a special tile swap on it or not
		/// </summary>
		bool AffectedBySpecialSwapType(SpecialSwapType swapType);

		/// <summary>
		/// Returns if a tile is reshufflable or not
		/// </summary>
		bool Reshufflable();

		/// <summary>
		/// Returns if a tile is affected by a swap by an adjacent tile match or not
		/// </summary>
		bool AffectedByAdjacentMatch(TileSlot slot = null);

		/// <summary>
		/// Returns if the tile has been swapped the minused times it fullfils the recipe
		/// </summary>
		bool FulfillsRecipeByLayer();

		/// <summary>
		/// Returns if a tile is preventing the gameplay to scroll or not
		/// </summary>
		bool PreventsScroll();

		/// <summary>
		/// Gets the number of swap layers that a tile has on top of it
		/// </summary>
		int NumberOfLayers();

		/// <summary>
		/// Called when the tile starts falling
		/// </summary>
		void StartFall();

		/// <summary>
		/// Called when the tile ends the fall
		/// </summary>
		void EndFall();

		/// <summary>
		/// Tile types this tile counts as for quest goals.
		/// </summary>
		List<Tile.TileType> TypesForQuestCounts();
	}

}
