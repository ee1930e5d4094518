/*
 * Goes through the defect codes from GlobalVars.LoadDefect and compares each one with fixed
 * resource strings. When a code matches and the order uses it, a dialog asks for one roll value.
 * The value is written into rollArgument through UpdateRollArgument, and a copy is kept in the
 * matching edited field. Cancelling a dialog skips only that value, and the loop moves on. The
 * weight prompt depends on the CalculateWeight setting, not on the order's defect list. A grid key
 * handler keeps the roll view's marker on the row that the arrow and page keys reach.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using RalleRo;
using RalleRo.Config;
using RalleRo.Core;

namespace RalleRo
{
public sealed partial class DefectEntryForm : BaseForm
{
    /// <summary>
    /// PrepareNextRoll calls this, so the values are asked again for each new roll. Codes are
    /// handled in the order LoadDefect returns them, and a code that matches none of the five
    /// strings is passed over.
    /// </summary>
    public void ProcessDefects()
    {
        foreach (string item in GlobalVars.LoadDefect())
        {
            if (item == ResourceStringProvider.GetString(-170714923))
            {
                // A code that the order's defect list does not contain is skipped, so its prompt
                // appears only for orders that use it. Only the first match is looked at, so
                // duplicate entries change nothing.
                if (GlobalVars.orderDefectList.Where(o => o.DefectCode.Equals(item)).FirstOrDefault() == null)
                    continue;

                DefectInputDialog machineDialog = new DefectInputDialog(Flag.MachineNo, MachineNo, string.Empty);
                if (machineDialog.ShowDialog(this) != DialogResult.OK)
                    continue;

                MachineNo = machineDialog.InputValue;
                string machineField = GetPropertyName(p => rollArgument.MachineNo);
                // As key 36 does, the roll number counts on for the machine entered. SaveRollNo(false)
                // runs before the machine number is written to the roll argument.
                SelectedValue = MachineNo;
                SaveRollNo(false);
                // UpdateArgument only reads the ref value and never assigns it, so MachineNo keeps
                // the value from the dialog.
                UpdateRollArgument(0, machineField, ref MachineNo);
            }
            else if (item == ResourceStringProvider.GetString(-170715043))
            {
                if (GlobalVars.orderDefectList.Where(o => o.DefectCode.Equals(item)).FirstOrDefault() == null)
                    continue;

                DefectInputDialog widthDialog = new DefectInputDialog(Flag.Width, GetWidthValue(), GetWidthCaption());
                if (widthDialog.ShowDialog(this) != DialogResult.OK)
                    continue;

                string width = widthDialog.InputValue;
                string widthField = GetPropertyName(p => rollArgument.Width);
                // The width goes into rollArgument and also into editedWidth. GetWidth prefers
                // editedWidth to widthBox, so later reads and the saved rolling use the width
                // entered here.
                UpdateRollArgument(0, widthField, ref width);
                editedWidth = widthDialog.InputValue;
                RefreshSummaryText();
            }
            else if (item == ResourceStringProvider.GetString(-170715012))
            {
                if (GlobalVars.orderDefectList.Where(o => o.DefectCode.Equals(item)).FirstOrDefault() == null)
                    continue;

                DefectInputDialog batchDialog = new DefectInputDialog(Flag.BatchDiff, GetBatchDiffValue(), GetBatchDiffCaption());
                if (batchDialog.ShowDialog(this) != DialogResult.OK)
                    continue;

                string batchDiff = batchDialog.InputValue;
                string batchField = GetPropertyName(p => rollArgument.Batch_Diff);
                // batchDiffValue is what GetBatchDiff returns, and CompleteRolling saves it as
                // Batch_Diff.
                UpdateRollArgument(0, batchField, ref batchDiff);
                batchDiffValue = batchDialog.InputValue;
                RefreshSummaryText();
            }
            else if (item == ResourceStringProvider.GetString(-170715087))
            {
                if (GlobalVars.orderDefectList.Where(o => o.DefectCode.Equals(item)).FirstOrDefault() == null)
                    continue;

                KeyCaptureDialog touchDialog = new KeyCaptureDialog(Flag.Touch, ResourceStringProvider.GetString(-170714658));
                if (touchDialog.ShowDialog() != DialogResult.OK)
                    continue;

                string touch = touchDialog.KeyValue;
                string touchField = GetPropertyName(p => rollArgument.Touch);
                UpdateRollArgument(0, touchField, ref touch);
                // editedTouch is saved by CompleteRolling as Touch and returned by
                // getBowedWeftDefect.
                editedTouch = touch;
            }
            else if (item == ResourceStringProvider.GetString(-170718835))
            {
                // The weight dialog opens only when XmlInitConfig.CalculateWeight equals this
                // resource string; the order's defect list is not checked for this code.
                if (XmlInitConfig.CalculateWeight == ResourceStringProvider.GetString(-170721196))
                {
                    CalculateWeightDialog weightDialog = new CalculateWeightDialog(Flag.CalculateWeight);
                    if (weightDialog.ShowDialog() == DialogResult.OK)
                    {
                        string weight = weightDialog.Weight;
                        // The weighed roll weight is kept as key 9 keeps a typed one.
                        UpdateRollArgument(0, GetPropertyName(p => rollArgument.Roll_weight), ref weight);
                        // GetWeight returns editedWeight. CompleteRolling saves it as ExactWeight,
                        // and as Roll_weight when it is numeric. PrepareNextRoll clears it before
                        // this method runs.
                        editedWeight = weight;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Any key pressed while the grid has rows is swallowed, and only Page Down, Page Up, Up and
    /// Down are let through. The marker moves to CurrentRow once the grid has handled the key, so
    /// it shows the row arrived at.
    /// </summary>
    private void OnGridKeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            if (defectGrid.RowCount > 0)
            {
                // This is set before the key is checked, so every other key, letters included,
                // never reaches the grid. For the four navigation keys it is cleared again below.
                e.SuppressKeyPress = true;
                if (e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    // BeginInvoke puts the update after the grid has handled the key, so
                    // CurrentRow is already the new row when the marker is set.
                    BeginInvoke(new Action(delegate
                    {
                        double position;
                        // A Position that does not parse leaves position at 0, so the marker is
                        // set to 0.
                        double.TryParse(defectItems[defectGrid.CurrentRow.Index].Position, out position);
                        setSpectitonValue(position);
                    }));
                    e.SuppressKeyPress = false;
                }
            }
        }
        catch (Exception)
        {
        }
    }
}
}
