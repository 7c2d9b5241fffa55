/*
 * Configures a pooled sprite object from serialised map data: transform, sprite, colour, sorting
 * and material, plus any particle systems and child sprite details the data describes. The
 * overloads layer on each other, with the PoolBase version doing the sprite work and the richer
 * types adding particles or extra pooled tiles. Sprites, particle objects, materials and further
 * tiles all come from the TilePool singleton. Child tiles and particles are parented under this
 * tile with their stored values kept as local coordinates.
 */
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa
{
    // A reusable tile from the pool
    public class PooledTile : MonoBehaviour
    {
        // This shouldn't have to be serialized, but just for ease of seeing what's going on
        [SerializeField] SpriteRenderer spriteRenderer;

        public void Apply(PoolBase mapData, bool highlighted = false)
        {
            // Data flagged IgnoreCapturableMaterial always takes the highlighted material path, so
            // a caller passing false still gets true.
            highlighted = mapData.IgnoreCapturableMaterial ? true : highlighted;
            transform.localScale = new Vector3(mapData.Scale[0], mapData.Scale[1], mapData.Scale[2]);
            transform.localRotation = Quaternion.identity;
            transform.localPosition = new Vector3(mapData.Position[0], mapData.Position[1], mapData.Position[2]);
            
            // -1 is the default when the source prefab had no sprite. Only the renderer is hidden
            // here, so colour, flips and sorting keep whatever an earlier use of this pooled
            // object set.
            if (mapData.SpriteCRC == -1)
            {
                spriteRenderer.enabled = false;
            }
            else
            {
                spriteRenderer.sprite = TilePool.Instance.GetSprite(mapData.SpriteCRC);
                // An unknown CRC leaves no sprite. The early return exits only this overload, so
                // the MapBase, MapTopper and MapBuilding callers still attach particles and child
                // tiles.
                if (spriteRenderer.sprite == null)
                {
                    spriteRenderer.enabled = false;
                    return;
                }
                else
                {
                    spriteRenderer.enabled = true;
                }

                spriteRenderer.color = new Color(mapData.Colour[0],mapData.Colour[1],mapData.Colour[2],mapData.Colour[3]);
                spriteRenderer.flipX = mapData.FlipX;
                spriteRenderer.flipY = mapData.FlipY;
                spriteRenderer.sortingLayerID = mapData.Layer;
                spriteRenderer.sortingOrder = mapData.OrderInLayer;
                var materialOffsetting = !mapData.DisableMaterialOffsetting;
                // Material is chosen last, after the sprite is known to exist, using the highlight
                // flag settled above.
                TilePool.Instance.SetTileMaterial(spriteRenderer, highlighted, materialOffsetting);
                
            }
        }

        /// <summary>
        /// Calls the PoolBase overload for the sprite first, then attaches this base's particles.
        /// </summary>
        public void Apply(MapBase mapData, bool highlighted = false)
        {
            Apply((PoolBase)mapData, highlighted);

            for (int i = 0; i < mapData.Particles.Length; i++)
            {
                // A negative FeatureRequired means no feature is needed. The SpriteDetail and
                // MapParticle constructors store -1 when the object has no GameObjectDestroyer.
                if (mapData.Particles[i].FeatureRequired < 0 ||
                    FeatureSupport.IsFeatureSupported((FeatureSupport.FeatureType)mapData.Particles[i].FeatureRequired))
                {
                    var ps = TilePool.Instance.GetParticleSystem(mapData.Particles[i].ParticleObjectCRC);
                    if (ps != null)
                    {
                        // Passing false keeps the values set below as local to this tile.
                        // MapParticle records them with its parent reset to identity, so they are
                        // already parent-relative.
                        ps.transform.SetParent(transform, false);
                        ps.transform.transform.localScale = new Vector3(mapData.Particles[i].Scale[0], mapData.Particles[i].Scale[1],
                            mapData.Particles[i].Scale[2]);
                        ps.transform.localRotation = new Quaternion(mapData.Particles[i].Rotation[0],
                            mapData.Particles[i].Rotation[1], mapData.Particles[i].Rotation[2], mapData.Particles[i].Rotation[3]);
                        ps.transform.localPosition = new Vector3(mapData.Particles[i].Position[0], mapData.Particles[i].Position[1],
                            mapData.Particles[i].Position[2]);

                        ps.transform.name = mapData.Particles[i].ParticleObjectCRC.ToString();

                        ps.SetActive(true);
                    }
                }
            }
        }

        /// <summary>
        /// The capturable flag is passed on as the highlighted flag, both to this tile and to each
        /// child detail.
        /// </summary>
        public void Apply(MapTopper mapData, bool capturable = false)
        {
            Apply((MapBase)mapData, capturable);

            for (int i = 0; i < mapData.SpriteDetails.Length; i++)
            {
                if (mapData.SpriteDetails[i].FeatureRequired < 0 ||
                    FeatureSupport.IsFeatureSupported((FeatureSupport.FeatureType)mapData.SpriteDetails[i].FeatureRequired))
                {
                    // Each detail becomes a separate pooled tile, which the SpriteDetail overload
                    // parents under this tile.
                    var tile = TilePool.Instance.DrawFromPool();
                    tile.Apply(mapData.SpriteDetails[i], transform, capturable);
                }
            }
        }

        public void Apply(MapBuilding mapData, bool capturable)
        {
            Apply((PoolBase)mapData, capturable);
            // Only buildings rename the GameObject, using the prefab name recorded in the data.
            gameObject.name = mapData.name;

            for (int i = 0; i < mapData.SpriteDetails.Length; i++)
            {
                if (mapData.SpriteDetails[i].FeatureRequired < 0 ||
                    FeatureSupport.IsFeatureSupported((FeatureSupport.FeatureType)mapData.SpriteDetails[i].FeatureRequired))
                {
                    var tile = TilePool.Instance.DrawFromPool();
                    tile.Apply(mapData.SpriteDetails[i], transform, capturable);
                }
            }

            // Particles are attached here, as the PoolBase apply above only sets up the sprite.
            for (int i = 0; i < mapData.Particles.Length; i++)
            {
                if (mapData.Particles[i].FeatureRequired < 0 ||
                    FeatureSupport.IsFeatureSupported((FeatureSupport.FeatureType)mapData.Particles[i].FeatureRequired))
                {
                    var ps = TilePool.Instance.GetParticleSystem(mapData.Particles[i].ParticleObjectCRC);
                    if (ps != null)
                    {
                        ps.transform.SetParent(transform, false);
                        ps.transform.transform.localScale = new Vector3(mapData.Particles[i].Scale[0], mapData.Particles[i].Scale[1],
                            mapData.Particles[i].Scale[2]);
                        ps.transform.localRotation = new Quaternion(mapData.Particles[i].Rotation[0],
                            mapData.Particles[i].Rotation[1], mapData.Particles[i].Rotation[2], mapData.Particles[i].Rotation[3]);
                        ps.transform.localPosition = new Vector3(mapData.Particles[i].Position[0], mapData.Particles[i].Position[1],
                            mapData.Particles[i].Position[2]);

                        ps.transform.name = mapData.Particles[i].ParticleObjectCRC.ToString();

                        ps.SetActive(true);
                    }
                }
            }
        }

        /// <summary>
        /// Transform values are applied before reparenting. Because SetParent is passed false, they
        /// stay local values relative to the new parent.
        /// </summary>
        public void Apply(SpriteDetail mapData, Transform parent, bool capturable = false)
        {
            Apply((PoolBase)mapData, capturable);
            transform.SetParent(parent, false);
        }

        /// <summary>
        /// Only hides the sprite. Particle objects and child tiles attached by Apply stay parented
        /// and active.
        /// </summary>
        public void Deactivate()
        {
            spriteRenderer.enabled = false;
        }
    }
}
