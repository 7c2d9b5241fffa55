/*
 * Converts a server stat record into its type, privacy level and push flag, and decides whether a
 * viewer with a given relationship may see or request it.
 */
using Lorsalio.Server;

namespace MileRa
{
  public class StatDefinition
  {
    public readonly Stats StatType;
    public readonly Privacy PrivacyLevel;
    public readonly bool Push;

    public StatDefinition(Lorsalio.Server.StatDefinition statDef)
    {
      this.StatType = (Stats)statDef.type;
      this.PrivacyLevel = (Privacy)statDef.privacy;
      this.Push = statDef.push;
    }

    /// <summary>
    /// Stats with any privacy level other than Player, Alliance or Kingdom are hidden. A Player
    /// relationship sees all three levels, Alliance sees Alliance and Kingdom, and any other
    /// relationship sees Kingdom only.
    /// </summary>
    public bool CanView(Privacy playerRelationship)
    {
      if (this.PrivacyLevel != Privacy.Player && this.PrivacyLevel != Privacy.Alliance && this.PrivacyLevel != Privacy.Kingdom)
      {
        return false;
      }

      switch (playerRelationship)
      {
        case Privacy.Player:
          return true;
        case Privacy.Alliance:
          return this.PrivacyLevel == Privacy.Alliance || this.PrivacyLevel == Privacy.Kingdom;
        default:
          return this.PrivacyLevel == Privacy.Kingdom;
      }
    }

    public bool CanRequestFor(Privacy playerRelationship)
    {
      // A pushed stat is not requested for the Player relationship; otherwise the result matches
      // CanView.
      if (playerRelationship == Privacy.Player && Push)
      {
        return false;
      }

      return this.CanView(playerRelationship);
    }
  }
}
