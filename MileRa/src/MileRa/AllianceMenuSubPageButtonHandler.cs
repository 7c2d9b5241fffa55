/*
 * Button that switches its AllianceMenu to the configured sub-page through SetPage when clicked;
 * with no menu assigned, a click does nothing.
 */
using Lorsalio.ChatServer;
using Lorsalio.Server;
using Lorsalio.UI;
using UnityEngine;

namespace MileRa {
    [AddComponentMenu("Lorsalio UI/Navigation/Alliance Menu SubPage (Button Handler)")]
    public class AllianceMenuSubPageButtonHandler : ButtonHandler
    {
        public AllianceMenu.AllianceSubPages SubPage;
        [SerializeField]
        private AllianceMenu allianceMenu;
        protected override void Awake()
        {
            base.Awake();
        }
        protected override void OnClick()
        {
            if (allianceMenu != null)
            {
                allianceMenu.SetPage(SubPage);
            }
        }
    }
}
