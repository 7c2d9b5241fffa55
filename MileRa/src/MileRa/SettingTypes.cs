/*
 * Lists settings categories; no member is zero, so default(SettingTypes) is unnamed.
 */
namespace MileRa
{
    public enum SettingTypes 
    {
        Notification = -711344091, // Notification
        Audio = 282463194, // Audio
        Language = -317255162, // Language
        Graphics = -117055509, // Graphics
    }
}
