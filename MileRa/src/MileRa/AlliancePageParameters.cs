/*
 * Carries an AllianceData to a page, such as AllianceMenu's OnShow or the manage dialog.
 */
using System;
using Lorsalio.UI;
using UnityEngine;

namespace MileRa {
[Serializable]
public class AlliancePageParameters : GuiPageParameters
{
    public AllianceData Alliance;
    public AlliancePageParameters(AllianceData alliance)
    {
        Alliance = alliance;
    }
}
}
