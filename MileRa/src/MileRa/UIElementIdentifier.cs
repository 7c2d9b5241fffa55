/*
 * Component that registers its GameObject in the UIElementRepository under a string ID while
 * enabled and removes it when disabled, which is how tutorial steps find UI elements by name.
 * SetID registers at once when given a non-empty ID and ignores null or empty ones.
 */
using UnityEngine;

namespace MileRa
{
    public class UIElementIdentifier : MonoBehaviour
    {
        [SerializeField]
        private string ID;

        public void SetID(string identifier)
        {
            if (string.IsNullOrEmpty(identifier) == false)
            {
                ID = identifier;
                MonoSingleton<UIElementRepository>.Instance.AddElement(ID, this.gameObject);
            }

        }

        protected void OnEnable()
        {
            if (string.IsNullOrEmpty(ID) == false)
            {
                MonoSingleton<UIElementRepository>.Instance.AddElement(ID, this.gameObject);
            }
        }

        protected void OnDisable()
        {
            if (string.IsNullOrEmpty(ID) == false)
            {
                MonoSingleton<UIElementRepository>.Instance.RemoveElement(ID);
            }
        }
    }
}
