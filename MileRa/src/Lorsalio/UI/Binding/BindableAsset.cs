/*
 * Holds a Unity asset that can be named by a CRC id and loaded on demand. SetCRC only records the
 * requested id, and the next read of Value or GetValue loads it through BundleRegistry, trying the
 * fallback id if the first load yields null. Assigning an asset directly derives its id from the
 * asset's name, so the requested and loaded ids match and no load follows.
 */
using System;
using Lorsalio.Utils;
using Object = UnityEngine.Object;

namespace Lorsalio.UI.Binding
{
    public class BindableAsset<T> : Bindable<T> where T : Object
    {
        int requestedCRC;
        int loadedCRC;
        int fallbackCRC;

        public BindableAsset() { }

        public override T Value
        {
            get
            {
                LoadValue();
                return base.Value;
            }
            set
            {
                UpdateCRC(value);
                base.Value = value;
            }
        }

        public override object GetValue()
        {
            LoadValue();
            return base.GetValue();
        }

        public override void SetValue(T value)
        {
            UpdateCRC(value);
            base.SetValue(value);
        }

        /// <summary>
        /// Tells the binding system to load the asset with the given CRC when it is called to
        /// </summary>
        public void SetCRC(int crc, int fallback = 0)
        {
            requestedCRC = crc;
            fallbackCRC = fallback;
            if (requestedCRC != loadedCRC) MarkChanged();
        }

        public int GetCRC()
        {
            return requestedCRC;
        }

        public bool IsNull()
        {
            return base.Value == null;
        }

        void UpdateCRC(T newValue)
        {
            if (newValue == null)
            {
                loadedCRC = 0;
                requestedCRC = 0;
            }
            else
            {
                int newCRC = CRCUtils.GenerateInt(newValue.name);
                loadedCRC = newCRC;
                requestedCRC = loadedCRC;
            }
        }

        void LoadValue()
        {
            // Worked case: SetCRC(100, 7) with asset 100 missing and 7 present stores asset 7 but
            // records 100 as loaded, so the next read does not retry; if both are missing, both
            // ids drop to 0 and the value becomes null.
            if (requestedCRC != loadedCRC)
            {
                T asset = BundleRegistry.LoadAsset<T>(requestedCRC, false);
                if(asset == null && fallbackCRC != 0) asset = BundleRegistry.LoadAsset<T>(fallbackCRC, false);
                if(asset == null)
                {
                    loadedCRC = 0;
                    requestedCRC = 0;
                }
                else
                {
                    loadedCRC = requestedCRC;
                }
                
                fallbackCRC = 0;

                // base.SetValue skips UpdateCRC, which would replace the requested id with one
                // hashed from the asset name.
                base.SetValue(asset);
            }
        }
    }
}
