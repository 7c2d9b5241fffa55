/*
 * Builds a client-side toast notification, either from a server toast or from a local type and
 * texts, and looks up the type's definition to decide whether it is small. Resources can be
 * attached afterwards: the full list is copied, the power amount is split out, and non-power
 * entries are kept in a separate list. A bookmark link can also be attached. Expiry is a one-way
 * flag that nothing resets.
 */
using System.Collections.Generic;
using UnityEngine;
using Lorsalio.Localisation;
using MileRa;
using ServerSideResource = Lorsalio.Server.ResourceAmount;
using ClientSideResource = MileRa.ResourceAmount;

namespace Lorsalio.UI
{
  public class ToastMessage
  {
    public readonly NotificationTypes Type;
    public readonly OptionallyLocalisedString Title;
    public readonly OptionallyLocalisedString Message;

    //Resources
    public bool Resources;
    public List<ClientSideResource> ResourceList;
    public bool ResourcesWithoutPower;
    public List<ClientSideResource> ResourceListWithoutPower;
    public int PowerAmount;

    // Links
    public bool Linked;
    public BookmarkData LinkedBookmark;

    // Sizing
    public bool SmallToast;

    public ToastMessage(Server.Toast toast)
    {
      // The server's numeric type both indexes the definitions table and is cast to
      // NotificationTypes. A null definition leaves SmallToast false.
      var toastDefinition = (ToastDataDefinition)GameDefinitions.ToastDefinitions[toast.type];
      Type = (NotificationTypes)toast.type;
      Title = new OptionallyLocalisedString(toast.title);
      Message = new OptionallyLocalisedString(toast.message);
      SmallToast = toastDefinition?.SmallToast ?? false;

    }

    public ToastMessage(NotificationTypes type, OptionallyLocalisedString infoText, OptionallyLocalisedString headingText)
    {
      var toastDefinition = GameDefinitions.ToastDefinitions[type];
      Type = type;
      // The headingText parameter goes to Title and infoText to Message.
      Title = headingText;
      Message = infoText;
      SmallToast = toastDefinition?.SmallToast ?? false;

    }

    /// <summary>
    /// Server entries with a zero amount are dropped before conversion. An empty or all-zero input
    /// leaves the toast unchanged, because the overload below ignores empty lists.
    /// </summary>
    public void AddResources(List<ServerSideResource> resources)
    {
      if (resources.Count > 0)
      {
        var resourceAmount = new List<ResourceAmount>();
        foreach (var resource in resources)
        {
          if (resource.amount != 0) // We don't need to show things that are missing
          {
            var Resource4X = new ClientSideResource(resource);
            resourceAmount.Add(Resource4X);
          }
        }
        AddResources(resourceAmount);
      }
    }

    /// <summary>
    /// With [Power 5, X 3, Y 0], ResourceList keeps all three entries, ResourceListWithoutPower
    /// holds X 3 and PowerAmount is 5. If several non-zero power entries appear, the last one wins.
    /// </summary>
    public void AddResources(List<ClientSideResource> clientSideResources)
    {
      if (clientSideResources.Count > 0)
      {
        ResourceList = new List<ClientSideResource>(clientSideResources);
        Resources = true;

        // A later call replaces both lists, but PowerAmount and ResourcesWithoutPower keep any
        // values set by an earlier call.
        ResourceListWithoutPower = new List<ClientSideResource>();
        for (int i = 0; i < clientSideResources.Count; i++)
        {
          if (clientSideResources[i].Amount != 0)
          {
            if (clientSideResources[i].Type != MileRa.Resources.Power)
            {
              ResourceListWithoutPower.Add(clientSideResources[i]);
              ResourcesWithoutPower = true;
            }
            else
            {
              PowerAmount = clientSideResources[i].Amount;
            }
          }
        }
      }
    }

    public void AddLink(BookmarkData bookmarkData)
    {
      Linked = true;
      LinkedBookmark = bookmarkData;
    }

    private bool expired = false;

    public void Expire()
    {
      expired = true;
    }

    public bool HasExpired()
    {
      return expired;
    }
  }
}
