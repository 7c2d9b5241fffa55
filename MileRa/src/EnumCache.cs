/*
 * Lazily caches the value arrays of five enums. Each array is fetched from EnumUtils.GetValues on
 * the first read of its property, and that same array is returned on every later read. The
 * properties are independent, so reading one never fills another.
 */
using Lorsalio.UI;
using Lorsalio.Utils;
using MileRa;

public class EnumCache
{
    /// <summary>
    /// Every caller receives this one array instance, so changing an element changes it for all
    /// later readers.
    /// </summary>
    private static ImageTypes[] imageTypesValues = null;
    public static ImageTypes[] ImageTypesValues 
    {
        get
        {
            if (imageTypesValues == null)
            {
                imageTypesValues = EnumUtils.GetValues<ImageTypes>();
            }
            return imageTypesValues;
        }
    }

    private static SquadGridTypes[] squadGridTypesValues;
    public static SquadGridTypes[] SquadGridTypesValues
    {
        get
        {
            if (squadGridTypesValues == null)
            {
                squadGridTypesValues = EnumUtils.GetValues<SquadGridTypes>();
            }
            return squadGridTypesValues;
        }
    }

    private static GuiPageIdentifier[] guiPageIdentifierValues;
    public static GuiPageIdentifier[] GuiPageIdentifierValues
    {
        get
        {
            if (guiPageIdentifierValues == null)
            {
                guiPageIdentifierValues = EnumUtils.GetValues<GuiPageIdentifier>();
            }
            return guiPageIdentifierValues;
        }
    }
    
    private static EntityCategories[] entityCategoriesValues;
    public static EntityCategories[] EntityCategoriesValues
    {
        get
        {
            if (entityCategoriesValues == null)
            {
                entityCategoriesValues = EnumUtils.GetValues<EntityCategories>();
            }
            return entityCategoriesValues;
        }
    }

    private static ResearchCategories[] researchCategoriesValues;
    public static ResearchCategories[] ResearchCategoriesValues
    {
        get
        {
            if (researchCategoriesValues == null)
            {
                researchCategoriesValues = EnumUtils.GetValues<ResearchCategories>();
            }
            return researchCategoriesValues;
        }
    }
}
