/*
 * Sets the scroll content's item count from a skill list; assigning null leaves the previous count
 * in place.
 */
using UnityEngine;
using UnityEngine.UI;
using Lorsalio.UI;
using System.Collections.Generic;
using Lorsalio.Utils;

namespace MileRa
{
    public class SkillViewContentResizer : ScrollRectContentResizer<BattleSkill>
    {
        public List<BattleSkill> Skills
        {
            set { if (value != null) NumberOfItems = value.Count; }
        }
    }
}
