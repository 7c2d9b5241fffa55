namespace Lorsalio.UI
{
    // This enumeration contains all the Text Modifiers for RTF
    // These will be started with <start> then turned off with </start>
    // No space is in the middle!
    public enum TextModifier
    {
        /// <summary>
        /// Colour is 0 and is the default; the values follow declaration order.
        /// </summary>
        Colour,
        Bold,
        Italics,
        Size
    }
} // Lorsalio.UI
