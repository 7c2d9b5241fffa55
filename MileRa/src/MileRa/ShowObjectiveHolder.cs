/*
 * While enabled, checks once a second whether to show an objective holder object, using the linked
 * name plate's bindables. The object is shown when the base has a known holder, or when the tile
 * has an owner and the base type passes Base.IsTowerObjective.
 */
using System.Collections;
using UnityEngine;

namespace MileRa
{
    public class ShowObjectiveHolder : MonoBehaviour
    {
        private WaitForSeconds refresh = new WaitForSeconds(1);
        [SerializeField]
        private NamePlateOverlay namePlateOverlay;
        [SerializeField]
        private GameObject objectiveHolder;
        private Coroutine checkHolder;

        private void OnEnable()
        {
            if (checkHolder == null)
            {
                checkHolder = StartCoroutine(CheckHolder());
            }
        }

        void OnDisable()
        {
            if (checkHolder != null)
            {
                StopCoroutine(checkHolder);
                checkHolder = null;
            }
        }

        private IEnumerator CheckHolder()
        {
            while (true)
            {
                bool isTowerOrDebris = Base.IsTowerObjective(namePlateOverlay.tileBaseType.Value);
                // Reads the bindables' current values, so the object follows the plate's latest
                // SetUp within about a second.
                bool showHolder = namePlateOverlay.showObjectiveOwnerPlayer ||
                    (!namePlateOverlay.showObjectiveOwnerPlayer && namePlateOverlay.showTileOwnerPlayer && isTowerOrDebris);

                objectiveHolder.SetActive(showHolder);

                yield return refresh;
            }
        }
    }
}
