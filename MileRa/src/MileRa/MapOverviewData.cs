/*
 * Keeps two small tile sets for overview lists, indexed by DataType: tiles owned by the local
 * player and objective tiles. GetTileList answers from the cached set when it holds tiles and
 * otherwise asks the server. OnTilesListResponse refills the requested sets, and
 * OnTilesUpdatedBroadcast, called from MapData, keeps them current between requests.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.Websocket;

namespace MileRa
{
    public class MapOverviewData : ServerStateBase<MapOverviewData>
    {
        public enum DataType
        {
            OwnedTiles = 0,
            Objectives = 1,
        }

        private TileContainer[] tileContainer;
        private List<Tile> tempTileList;

        void Start()
        {
            tileContainer = new TileContainer[2];
            tileContainer[0] = new TileContainer( 100, 100 );
            tileContainer[1] = new TileContainer( 100, 100 );

            tempTileList = new List<Tile>();
            GameServer4X._tileListResponse += OnTilesListResponse;
        }

        protected override void ResetState()
        {
            for( int i = 0; i < 2; ++i )
            {
                tileContainer[i].Clear();
            }
        }

        public void OnTilesUpdatedBroadcast( List<TileData> affectedTiles, MapDataRegion mapRegion )
        {
            // We need to figure out the types of tiles that were updated
            for( int i = 0; i < affectedTiles.Count; ++i )
            {
                // Owned set: a tracked tile is refreshed and dropped if its owner is no longer the
                // local player, and an untracked tile is added only when it now belongs to the
                // local player.
                TileContainer ownedContainer = tileContainer[0];

                // Let's do a quick exit if we already track this tile
                Tile current = ownedContainer.GetTile( affectedTiles[i].position );
                if( current != null )
                {
                    current.Refresh( affectedTiles[i], mapRegion );

                    if( current.PlayerId != PlayerState.me.PlayerId )
                    {
                        ownedContainer.Remove( affectedTiles[i].position );
                    }
                }
                else
                {
                    string playerId = Tile.GetPlayerIdFromTileData( affectedTiles[i], mapRegion );
                    if( playerId == PlayerState.me.PlayerId )
                    {
                        ownedContainer.AddTile( affectedTiles[i], mapRegion );
                    }
                }

                // Objective tiles are only refreshed here; membership changes only through a full
                // list response.
                Tile objectiveTile = tileContainer[1].GetTile( affectedTiles[i].position );
                if( objectiveTile != null )
                {
                    objectiveTile.Refresh( affectedTiles[i], mapRegion );
                }
            }
        }

        /// <summary>
        /// The list passed to tilesCallback is shared and cleared on the next call, so callers must
        /// copy anything they keep. An empty set, including one the server answered with no tiles,
        /// triggers a new request each time, and a failed ack never calls back. Returns false only
        /// when the container is missing.
        /// </summary>
        public bool GetTileList( DataType dataType, Action<List<Tile>> tilesCallback )
        {
            TileContainer container = tileContainer[(int) dataType];
            if( container == null )
            {
                return false;
            }

            if( container.TileCount > 0 )
            {
                tempTileList.Clear();
                container.CopyContentsToList( tempTileList );
                tilesCallback( tempTileList );
            }
            else
            {
                TileListRequest request = new TileListRequest()
                {
                    ownedTiles = ( dataType == DataType.OwnedTiles ),
                    objectives = ( dataType == DataType.Objectives ),
                };

                GameServer4X.Send( request, new AckHandler( ( int messageId, int status ) =>
                {
                    if( status == Ack.STATUS_SUCCESS )
                    {
                        tempTileList.Clear();
                        container.CopyContentsToList( tempTileList );
                        tilesCallback( tempTileList );
                    }
                } ) );
            }

            return true;
        }

        void OnTilesListResponse( TileListResponse response )
        {
            // Both flags can be set in one response, in which case both sets receive the same
            // tiles.
            if( response.ownedTiles )
            {
                tileContainer[0].Clear();
                for( int i = 0; i < response.mapRegion.fullTiles.Count; ++i )
                {
                    tileContainer[0].AddTile( response.mapRegion.fullTiles[i], response.mapRegion );
                }
            }

            if( response.objectives )
            {
                tileContainer[1].Clear();
                for( int i = 0; i < response.mapRegion.fullTiles.Count; ++i )
                {
                    tileContainer[1].AddTile( response.mapRegion.fullTiles[i], response.mapRegion );
                }
            }
        }
    }
}
