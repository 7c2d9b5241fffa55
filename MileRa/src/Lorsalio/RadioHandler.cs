namespace Lorsalio
{
    /// <summary>
    /// A ToggleHandler whose toggles are exclusive: turning one on by index turns the others off.
    /// </summary>
    public class RadioHandler : ToggleHandler
    {
        public void SetOn(int index)
        {
            for (int i = 0; i < toggleList.Count; i++)
            {
                if (i != index) SetToggleValue(toggleList[i].toggleObject, false);
            }
            SetToggleValue(toggleList[index].toggleObject, true);
        }

        public void SetOff(int index)
        {
            SetToggleValue(toggleList[index].toggleObject, false);
        }
    }
}
