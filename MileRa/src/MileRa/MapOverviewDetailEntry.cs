/*
 * Describes one item in the map overview details, built from just a type and position or from a
 * bookmark, squad, base or tile that supplies its name and location. The bare constructor sets the
 * index, the type and a placeholder name, and every other constructor chains to it before filling
 * in its own fields. LiveLocation follows a base or squad, falling back to the position captured
 * at construction.
 */
using Lorsalio.Server;
using Lorsalio.UI;
using System;
using UnityEngine;

namespace MileRa
{
    public class MapOverviewDetailEntry
    {
        public enum EntryType
        {
            Selection = 0,
            City,
            Unit,
            Ark,
            Bookmark,
            Base,
            Objective,
            Tile,
            DebrisTower,
            UnitDestination,
            ArkDestination
        }

        /// <summary>
        /// Name stays "???" unless a typed constructor overrides it.
        /// </summary>
        public MapOverviewDetailEntry(int index, EntryType type)
        {
            this.Index = index;
            this.Type = type;

            // This is an error case
            Name = "???";
        }

        /// <summary>
        /// Grid coordinates are converted to a Vector2 and passed on.
        /// </summary>
        public MapOverviewDetailEntry(int index, EntryType type, Coord location) : this(index, type, new Vector2(location.x, location.y)) { }

        public MapOverviewDetailEntry(int index, EntryType type, Vector2 location) : this(index, type)
        {
            this.Location = location;
        }

        public MapOverviewDetailEntry(int index, BookmarkData bookmark) : this(index, EntryType.Bookmark)
        {
            this.Name = bookmark.bookmarkName;
            this.BookmarkData = bookmark;
            // The position is parsed from the bookmark's JSON data.
            this.Location = BookmarkDataTypeLocation.FromJSONData(bookmark.data).GetVector();
        }

        public MapOverviewDetailEntry(int index, Squad squad) : this(index, EntryType.Unit)
        {
            this.Name = squad.SquadOrCommanderName;
            this.SquadData = squad;
            this.Location = squad.LiveLocation;
        }

        /// <summary>
        /// A base marked as an ark becomes an Ark entry; any other base becomes a Base entry.
        /// </summary>
        public MapOverviewDetailEntry(int index, Base mapBase) : this(index, mapBase.IsArk ? EntryType.Ark : EntryType.Base)
        {
            this.Name = mapBase.GetName();
            this.BaseData = mapBase;
            this.Location = mapBase.LiveLocation;
        }

        /// <summary>
        /// Tiles are named by their location text; isObjective chooses between Objective and Tile.
        /// </summary>
        public MapOverviewDetailEntry(int index, Tile tile, bool isObjective = false) : this(index, isObjective ? EntryType.Objective : EntryType.Tile)
        {
            this.Name = tile.Location.ToString();
            this.TileData = tile;
            this.Location = TileData.Location;
        }

        public BookmarkData BookmarkData;
        public Squad SquadData;
        public Base BaseData;
        public Tile TileData;

        /// <summary>
        /// Selection, City and Tile entries are kept out of the details list; every other type
        /// appears.
        /// </summary>
        public static bool AppearsInDetailsList(EntryType type)
        {
            switch (type)
            {
                case EntryType.Selection:
                case EntryType.City:
                case EntryType.Tile:
                    return false;

                default: return true;
            }
        }

        public EntryType Type { get; private set; }
        public int Index { get; private set; }
        public string Name { get; private set; }
        public Vector2 Location { get; private set; }
        /// <summary>
        /// Prefers the base, then the squad, reading their current live location; entries with
        /// neither return the stored Location.
        /// </summary>
        public Vector2 LiveLocation
        {
            get
            {
                if (BaseData != null) return BaseData.LiveLocation;
                if (SquadData != null) return SquadData.LiveLocation;
                return Location;
            }
        }
        /// <summary>
        /// True only for Ark and Unit entries.
        /// </summary>
        public bool IsMoveable
        {
            get { return Type == EntryType.Ark || Type == EntryType.Unit; }
        }
    }
}
