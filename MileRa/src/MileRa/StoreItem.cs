/*
 * Converts a server store item into client form, turning its currency code and cost into one
 * ResourceAmount price.
 */
using System.Collections.Generic;

namespace MileRa
{
  public class StoreItem
  {
    public StoreItems Type;
    public Dictionary<LabelTypes, Strings> Labels;
    public Dictionary<ImageTypes, int> Images;
    public ResourceAmount Cost;

    public StoreItem(Lorsalio.Server.StoreItem storeItem)
    {
      Type = (StoreItems)storeItem.type;
      Images = storeItem.image.ToDictionary();
      Labels = storeItem.label.ToDictionary();
      Cost = new ResourceAmount((Resources)storeItem.currency, storeItem.cost, 0, 0);
    }
  }
}
