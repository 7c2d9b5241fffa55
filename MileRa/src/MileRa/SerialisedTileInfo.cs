using System;
using System.Collections.Generic;
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa
{
    public class SerialisedTileInfo : ScriptableObject
    {
        /// <summary>
        /// AssetCRC is derived from this name, so renaming it changes the key.
        /// </summary>
        public const string AssetName = "SerialisedTileInfo";
        public static int AssetCRC => CRCUtils.GenerateInt(AssetName);


        public string pathToPrefabRoot = null;
        public string[] pathsToPrefabs = null;


        [SerializeField]
        [HashEnum(typeof(Entities))]
        public List<Entities> NonSerialisedEntityTypes = new List<Entities>();

        [SerializeField]
        public List<MapBase> MapBases = new List<MapBase>();

        [SerializeField]
        public List<MapTopper> MapToppers = new List<MapTopper>();

        [SerializeField]
        public List<MapBuilding> MapBuildings = new List<MapBuilding>();
    }

    // These are the "super classes"
    [Serializable]
    public class PoolBase
    {
        public string name;

        public float[] Position = new float[3];
        public float[] Scale = new float[3];
        public float[] Colour = new float[4];

        public bool FlipX;
        public bool FlipY;
        public int Layer;
        public int OrderInLayer;
        public bool IgnoreCapturableMaterial;
        public bool DisableMaterialOffsetting;

        /// <summary>
        /// -1 marks "no sprite"; Apply hides the renderer for this value.
        /// </summary>
        public int SpriteCRC = -1;

        public PoolBase()
        {
        }

        /// <summary>
        /// Captures local transform only, so values are relative to the prefab's parent.
        /// </summary>
        public PoolBase(GameObject prefab)
        {
            name = prefab.name;

            Position[0] = prefab.transform.localPosition.x;
            Position[1] = prefab.transform.localPosition.y;
            Position[2] = prefab.transform.localPosition.z;

            Scale[0] = prefab.transform.localScale.x;
            Scale[1] = prefab.transform.localScale.y;
            Scale[2] = prefab.transform.localScale.z;

            var sr = prefab.GetComponent<SpriteRenderer>();
            if (sr != null)
            {
                Colour[0] = sr.color.r;
                Colour[1] = sr.color.g;
                Colour[2] = sr.color.b;
                Colour[3] = sr.color.a;
                FlipX = sr.flipX;
                FlipY = sr.flipY;
                // The CRC comes from the sprite name, so two sprites with the same name share a
                // key.
                if (sr.sprite)
                    // Sprite size is actually garbage data since it can be affected by whether or not the sprite is tight meshed. e.g. it changes depending on what it's positioned next to
                    // So... we can't use size of sprite. Even dodgier is that it's actually not even a hashcode, it's just garbage data thaat gets memory reused
                    // So when we sometimes grab the same memory positions, it gives different sprites the potential to have the exact same hashes
                    SpriteCRC = CRCUtils.GenerateInt(sr.sprite.name);
                Layer = sr.sortingLayerID;
                OrderInLayer = sr.sortingOrder;
            }

            // Without AdditionalMapSpriteData both flags stay false.
            var ads = prefab.GetComponent<AdditionalMapSpriteData>();
            if (ads)
            {
                IgnoreCapturableMaterial = ads.IgnoreCapturableMaterial;
                DisableMaterialOffsetting = ads.DisableMaterialOffsetting;
            }
        }
    }

    [Serializable]
    public class MapBase : PoolBase
    {
        public int TerrainValidatorCRC;
        public MapParticle[] Particles;

        public MapBase()
        {

        }

        public MapBase(GameObject prefab) : base(prefab)
        {
            var tv = prefab.GetComponent<TerrainValidator>();
            if (tv != null)
            {
                // Stays 0 when the prefab has no TerrainValidator.
                TerrainValidatorCRC = TerrainValidator.CalculateCRC(tv.terrainType, tv.subType, tv.degradationLevel, tv.matchingEdges);
            }

            // GetComponentsInChildren includes the prefab's own ParticleSystem as well as
            // inactive-excluded children.
            var ps = prefab.GetComponentsInChildren<ParticleSystem>();
            Particles = new MapParticle[ps.Length];
            for (int i = 0; i < ps.Length; i++)
            {
                Particles[i] = new MapParticle(ps[i].transform, prefab.transform);
            }
        }
    }

    [Serializable]
    public class MapTopper : MapBase
    {
        public SpriteDetail[] SpriteDetails;

        public MapTopper()
        {

        }

        public MapTopper(GameObject prefab) : base(prefab)
        {
            var sd = prefab.GetComponentsInChildren<SpriteRenderer>();
            // Skips the first renderer only when the root has one, so a topper without a root
            // renderer keeps every child detail.
            var iterStart = prefab.GetComponent<SpriteRenderer>() == null ? 0 : 1;
            SpriteDetails = new SpriteDetail[sd.Length - iterStart]; // The first renderer is the parent when it has one
            // Because we can't interpose ourselves onto the middle of a child object, I've made lists of details with the same child object
            for (int i = iterStart; i < sd.Length; i++) 
                SpriteDetails[i - iterStart] = new SpriteDetail(sd[i].gameObject);
        }
    }

    [Serializable]
    public class MapBuilding : MapBase
    {
        public int BuildingValidatorCRC;
        public SpriteDetail[] SpriteDetails;

        public MapBuilding()
        {

        }

        public MapBuilding(GameObject prefab) : base(prefab)
        {

            var validator = prefab.GetComponent<BuildingValidator>();
            if (validator != null)
            {
                BuildingValidatorCRC = validator.CalculateCRC();
            }

            var sd = prefab.GetComponentsInChildren<SpriteRenderer>();
            // Skips the first renderer only when the root has one, so a building without a root
            // renderer keeps every child detail.
            var iterStart = prefab.GetComponent<SpriteRenderer>() == null ? 0 : 1;
            SpriteDetails = new SpriteDetail[sd.Length - iterStart];

            // Because we can't interpose ourselves onto the middle of a child object, I've made lists of details with the same child object
            for (int i = iterStart; i < sd.Length; i++) 
                SpriteDetails[i - iterStart] = new SpriteDetail(sd[i].gameObject);
            
            // Build particles
            var ps = prefab.GetComponentsInChildren<ParticleSystem>();
            // Overwrites the Particles array already filled by the MapBase constructor with the
            // same contents.
            Particles = new MapParticle[ps.Length];
            for (int i = 0; i < ps.Length; i++)
            {
                Particles[i] = new MapParticle(ps[i].transform, prefab.transform);
            }
        }
    }
    
    [Serializable]
    public class SpriteDetail : PoolBase
    {
        public int FeatureRequired;
        public SpriteDetail()
        {

        }

        public SpriteDetail(GameObject prefab) : base(prefab)
        {
            if (prefab.GetComponent<GameObjectDestroyer>() != null)
            {
                FeatureRequired = (int) prefab.GetComponent<GameObjectDestroyer>().RequiredFeature;
            }
            else
            {
                // -1 means no feature is required, matching the negative check in PooledTile.
                FeatureRequired = -1;
            }
        }
    }
    
    [Serializable]
    public class MapParticle
    {
        public string name;
        public int ParticleObjectCRC;

        public int FeatureRequired;

        public float[] Position = new float[3];
        public float[] Rotation = new float[4];
        public float[] Scale = new float[3];

        public MapParticle()
        {
        }

        /// <summary>
        /// The parent is reset to identity temporarily so the child's world position, rotation and
        /// lossy scale equal its values relative to that parent, with one reset level: a particle
        /// at world (2,1,0) under a parent at (5,0,0) records (2,1,0) minus nothing, i.e. its
        /// offset in the parent's frame.
        /// </summary>
        public MapParticle(Transform prefab, Transform parent)
        {
            name = prefab.name;

            Vector3 oldpos = parent.localPosition;
            Quaternion oldrot = parent.localRotation;
            Vector3 oldscale = parent.localScale;
            parent.localPosition = Vector3.zero;
            parent.localRotation = Quaternion.identity;
            parent.localScale = Vector3.one;


            Position[0] = prefab.position.x;
            Position[1] = prefab.position.y;
            Position[2] = prefab.position.z;

            Rotation[0] = prefab.rotation.x;
            Rotation[1] = prefab.rotation.y;
            Rotation[2] = prefab.rotation.z;
            Rotation[3] = prefab.rotation.w;

            Scale[0] = prefab.lossyScale.x;
            Scale[1] = prefab.lossyScale.y;
            Scale[2] = prefab.lossyScale.z;

            // The pool keys particle objects by their name's CRC, so renaming the particle object
            // changes which pooled system is drawn.
            ParticleObjectCRC = CRCUtils.GenerateInt(prefab.name);
            
            if (prefab.GetComponent<GameObjectDestroyer>() != null)
            {
                FeatureRequired = (int) prefab.GetComponent<GameObjectDestroyer>().RequiredFeature;
            }
            else
            {
                FeatureRequired = -1;
            }

            // Restoring the parent is required because the prefab is left modified otherwise; an
            // exception before this line would leave it reset.
            parent.localPosition = oldpos;
            parent.localRotation = oldrot;
            parent.localScale = oldscale;
        }
    }

}
