/*
 * Holds tag strings as constants for comparing against game object tags. Each value must match a
 * project tag exactly, spaces and case included.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Lorsalio.Utils
{
    public class TagNames {
        public const string Untagged = "Untagged";
        public const string Respawn = "Respawn";
        public const string Finish = "Finish";
        public const string EditorOnly = "EditorOnly";
        public const string MainCamera = "MainCamera";
        public const string Player = "Player";
        public const string GameController = "GameController";
        /// <summary>
        /// Several tags contain spaces, so the constant name and the tag text differ.
        /// </summary>
        public const string UICamera = "UI Camera";
        public const string GestureBlocker = "Gesture Blocker";
        public const string BuildingImage = "Building Image";
        public const string ParticleEffect = "ParticleEffect";
        public const string MapPrefab = "MapPrefab";
        public const string CityCamera = "City Camera";
        public const string SiegedBuilding = "SiegedBuilding";
    }
}
