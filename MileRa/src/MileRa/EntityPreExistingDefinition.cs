/*
 * Converts the server record of an entity that exists from the start into its entity type and the
 * city tiles it occupies, in server order.
 */
using System;
using System.Collections.Generic;

namespace MileRa
{
    public class EntityPreExistingDefinition
    {
        public Entities Type = Entities.None;

        public readonly List<CityTiles> Location;


        public EntityPreExistingDefinition(Lorsalio.Server.EntityPreExistingDefinition entityData)
        {
            Type = (Entities)entityData.type;

            Location = new List<CityTiles>();
            foreach (var loc in entityData.cityLocation)
            {
                Location.Add((CityTiles)loc);
            }
        }


    }
}
