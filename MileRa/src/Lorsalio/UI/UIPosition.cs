namespace Lorsalio.UI
{
    /// <summary>
    /// Where UIObjectPositioner places an object on screen. FTUE commands send the value as an
    /// index: clockwise from the bottom, then the middle.
    /// </summary>
    public enum UIPosition
    {
        Bottom,
        BottomLeft,
        Left,
        TopLeft,
        Top,
        TopRight,
        Right,
        BottomRight,
        Middle,
    }
}
