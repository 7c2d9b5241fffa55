/*
 * Hashes a fixed name together with the entity type's integer value into a CRC key.
 */
using Lorsalio;
using UnityEngine;

public class CityTilePreview : MonoBehaviour
{
    public static int CalculateCRC(MileRa.Entities type)
    {
        return Lorsalio.Utils.CRCUtils.GenerateInt("Preview-0", (int)type);
    }
}
