/*
 * Converts a server squad state record into its enum type and label map, replacing the
 * initializer's empty map.
 */
using Lorsalio.Server;
using System.Collections.Generic;

namespace MileRa
{
  public class SquadStateDefinition
  {
    public SquadStates type;
    public Dictionary<LabelTypes, Strings> Labels = new Dictionary<LabelTypes, Strings>();
    public SquadStateDefinition(Lorsalio.Server.SquadStateDefinition def)
    {
      this.type = (SquadStates)def.squadState;
      this.Labels = def.label.ToDictionary();
    }
  }

}
