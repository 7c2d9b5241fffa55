/*
 * Copies the time value from a server speed-up definition into a read-only field.
 */
using Lorsalio.Server;
using UnityEngine;

namespace MileRa
{
  public class ResourceSpeedupDefinition
  {
    public readonly int Time;

    public ResourceSpeedupDefinition(Lorsalio.Server.ResourceSpeedupDefinition serverDefinition)
    {
      this.Time = serverDefinition.time;
    }
  }
}
