/*
 * Page parameters for research details; the caller sets entity after construction.
 */
using Lorsalio.UI;
using UnityEngine;

namespace MileRa
{
    public class ResearchDetailParameters : GuiPageParameters
    {
        public Entity entity;

        public ResearchDetailParameters()
        {
            
        }
    }
}
