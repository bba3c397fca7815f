/*
 * Turns serialized tile messages into Tile objects. The message's primary type picks a new primary
 * property instance, which is then configured from the message's property data, and the tile is
 * attached to the given slot. Falling tiles are also set up as scene objects at a start position,
 * put in the Falling state, and may receive a replay event token.
 */
using UnityEngine;
using Belsavel.Core.Protobuf;
using Belsavel.Puzzle;

namespace Belsavel.Game
{
	public class AppTileFactory : ITileFactory
	{
        public AppTileFactory()
        {
        }

        public ITile MakeTileForSlot(ProtobufMessage message, ITileSlot slot)
        {
            // The message must be an AppTileMessage and the slot a TileSlot, or the casts throw.
            Tile tile = TileForAppTileMessage((AppTileMessage)message);
            tile.AssignSlot((TileSlot)slot);
            return tile;
        }

        public ITile MakeFallingTileForSlot(ProtobufMessage message, ITileSlot slot, Vector3 position, IPuzzleBoard board)
        {
            // The tile gets its slot before its object is built at the given position, and it
            // enters the Falling state only after that setup.
            Tile tile = (Tile)MakeTileForSlot((AppTileMessage)message, slot);
            tile.SetupTileObject(position, (TileSlot)slot, true);
            tile.TileState = Tile.State.Falling;
            AddReplayEventToken(tile);
            return tile;
        }

        /// <summary>
        /// In a replay level a coloured tile falling in carries one of the level's replay event
        /// tokens, by the level's probability, until all of them are out.
        /// </summary>
        private void AddReplayEventToken(Tile tile)
        {
            ReplayEventTokenManager tokens = ReplayEventTokenManager.Instance;
            // The property type and the token limit are checked before Random.value is drawn, so
            // only coloured tiles with tokens left use a random number. With a probability of
            // 0.25, about one such tile in four gets a token.
            if (tile.PrimaryProperty is TilePrimaryPropertyColored && tokens.CanHaveMoreTokens() && Random.value < tokens.probability)
            {
                TileSecondaryPropertyReplayEventToken token = new TileSecondaryPropertyReplayEventToken();
                // The token is registered on the tile before its object is set up against the
                // primary property, and it is counted as used only after that.
                tile.secondaryProperties.Add(TileSecondaryPropertyType.ReplayEventToken, token);
                token.SetupGameObject(tile, tile.PrimaryProperty);
                tokens.UseOneMoreToken();
            }
        }

        private Tile TileForAppTileMessage(AppTileMessage message)
        {
            Tile tile = new Tile();
            // The primary property must exist before SetupWithMessage reads the message's property
            // data into it.
            SetTilePrimaryProperty(message.primary.type, tile);
            tile.PrimaryProperty.SetupWithMessage(message.primary.Property());
            return tile;
        }

        private void SetTilePrimaryProperty(TilePrimaryPropertyType type, Tile t)
        {
            // Each listed type gets a new instance, so no two tiles share a property object.
            switch (type)
            {
                case TilePrimaryPropertyType.Colored:
                    t.PrimaryProperty = new TilePrimaryPropertyColored();
                    break;

                case TilePrimaryPropertyType.Special:
                    t.PrimaryProperty = new TilePrimaryPropertySpecial();
                    break;

                case TilePrimaryPropertyType.Deadweight:
                    t.PrimaryProperty = new TilePrimaryPropertyDeadweight();
                    break;

                case TilePrimaryPropertyType.Breakable:
                    t.PrimaryProperty = new TilePrimaryPropertyBreakable();
                    break;

                case TilePrimaryPropertyType.BreakableMining:
                    t.PrimaryProperty = new TilePrimaryPropertyBreakableMining();
                    break;

                case TilePrimaryPropertyType.BreakableMiningRecipe:
                    t.PrimaryProperty = new TilePrimaryPropertyBreakableMiningRecipe();
                    break;

                case TilePrimaryPropertyType.BreakableSpillable:
                    t.PrimaryProperty = new TilePrimaryPropertyBreakableSpillable();
                    break;

                case TilePrimaryPropertyType.Alarm:
                    t.PrimaryProperty = new TilePrimaryPropertyAlarm();
                    break;

                case TilePrimaryPropertyType.Gopher:
                    t.PrimaryProperty = new TilePrimaryPropertyGopher();
                    break;

                case TilePrimaryPropertyType.FallingObstacle:
                    t.PrimaryProperty = new TilePrimaryPropertyFallingObstacle();
                    break;

                case TilePrimaryPropertyType.Vortex:
                    t.PrimaryProperty = new TilePrimaryPropertyVortex();
                    break;
            }
        }
	}
}
