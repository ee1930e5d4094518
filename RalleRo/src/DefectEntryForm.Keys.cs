/*
 * Handles every key press on the defect entry form. Each key is first checked against a command
 * limit, chosen by whether a roll is current and whether the order is in continuous production; a
 * refused key ends the handler. Shift plus a key records a defect at the current length. Any other
 * key is looked up among the order's defect rows, and the row's OperationStatus selects an action:
 * a dialog that edits a roll value, the end of a roll or the order, a change of order state, note
 * merging, or an import or export. Status 1 records a defect. The cases share the form's state
 * (inputStep, defectItems, defectDataList, defectNote, CurrentStatus), and an exception in any
 * step is logged and shown as one fixed message.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using RalleRo.Core;
using RalleRo.ClassLibrary;

namespace RalleRo
{
    partial class DefectEntryForm
    {
        
        #region HandleKeyDown
        /// <summary>
        /// Wired as the KeyDown handler. The key is consumed by default, so plain keys never reach
        /// the focused control as typed text. Only statuses 24 to 27 let the key through.
        /// </summary>
        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            // Declared once for the whole switch. Each case that needs a dialog assigns a new
            // instance here and reads its result before the case ends, so no value carries over
            // between key presses.
            DefectInputDialog inputDialog = null;
            KeyCaptureDialog keyDialog = null;
            // Scratch buffer for the cases that pass a dialog value by ref to SaveRollArgument
            // (width, weight, batch difference, filling, bowed weft). It is reassigned in each of
            // those cases before use.
            string inputValue = string.Empty;
            try
            {
                // Set before any check so that a key refused by the limit check below is still
                // swallowed. Cases 24 to 27 set it back to false so their keys reach the focused
                // control.
                e.SuppressKeyPress = true;

                // Four gates are possible: idle or rolling, each in a normal or continuous
                // variant. The key code's name (for example "F5") is what CheckCommandAllowed
                // judges. A false result returns at once, before any defect row is looked up.
                if ( CurrentRolling == null )
                {
                    // With no roll current, continuous production uses ContinuousIdle and every
                    // other status uses Idle.
                    if ( CurrentStatus == OrderStatus.Continuous )
                    {
                        if ( !CheckCommandAllowed( LimitCommandEnum.ContinuousIdle , e.KeyCode.ToString ( )) )
                        {
                            return;
                        }
                    }
                    else
                    {
                        if ( !CheckCommandAllowed( LimitCommandEnum.Idle , e.KeyCode.ToString ( )) )
                        {
                            return;
                        }
                    }
                }
                else
                {
                    // With a roll current, continuous production uses ContinuousRolling and every
                    // other status uses Rolling.
                    if ( CurrentStatus == OrderStatus.Continuous )
                    {
                        if ( !CheckCommandAllowed( LimitCommandEnum.ContinuousRolling , e.KeyCode.ToString ( )) )
                        {
                            return;
                        }
                    }
                    else
                    {
                        if ( !CheckCommandAllowed( LimitCommandEnum.Rolling , e.KeyCode.ToString ( )) )
                        {
                            return;
                        }
                    }
                }

                // CompareTo equals 0 only when Shift is the sole modifier held. Ctrl+Shift or
                // Alt+Shift fall into the else branch and are looked up as unshifted keys by their
                // key code.
                if ( e.Modifiers.CompareTo ( Keys.Shift ) == 0 )
                {
                    // Pressing Shift itself raises KeyDown with KeyCode ShiftKey and Shift as
                    // modifier. It is skipped so that no lookup runs for the bare modifier.
                    if ( e.KeyCode != Keys.ShiftKey )
                    {
                        // Shift entries are the defect rows whose UsingRange is at most
                        // DefaultRange. Unshifted lookups take the opposite condition, so one key
                        // value can map to two different defects. Only the first match is used.
                        // The key value is the key code without modifiers, as KeyValue is on
                        // .NET (Mono's KeyValue keeps them).
                        var shiftDefectOrder = GlobalVars.orderDefectList.Where ( ( p ) => p.DefectKeyValue == ( int ) e.KeyCode && p.RangeType == 0 && p.UsingRange <= p.DefaultRange ).FirstOrDefault (  );

                        if ( shiftDefectOrder != null )
                        {
                            // Only rows with OperationStatus 1 act on the shift path; any other
                            // status matched here does nothing. The current length must be
                            // numeric, so nothing is recorded while the length display holds text.
                            if ( shiftDefectOrder.OperationStatus == 1 && GlobalVars.IsNumber ( GetCurrentLength ( ) ))
                            {
                                // The defect name is a fixed prefix joined to the key's name, so
                                // Shift+F3 is stored under the prefix followed by "F3". This keeps
                                // it apart from the unshifted F3 defect recorded at the end of the
                                // handler.
                                SubmitDefect ( ResourceStringProvider.GetString ( -170714640 ) + e.KeyCode.ToString ( ) , GetCurrentLength ( ));
                            }
                        }
                    }
                }
                else
                {
                    // Unshifted lookup: same key value and RangeType 0, but only rows whose
                    // UsingRange exceeds DefaultRange. If several rows match, the first one in
                    // list order decides the action.
                    var defectOrder = GlobalVars.orderDefectList.Where ( ( p ) => p.DefectKeyValue == ( int ) e.KeyCode && p.RangeType == 0 && p.UsingRange > p.DefaultRange ).FirstOrDefault (  );

                    // A key with no matching row does nothing further, and the key press stays
                    // suppressed.
                    if ( defectOrder != null )
                    {
                        switch ( defectOrder.OperationStatus )
                        {
                            case 51:
                            {
                                // Status 51 takes a single image. Statuses 50 and 49 below start
                                // and stop continuous capture.
                                CaptureImage ( );
                                break;
                            }

                            case 50:
                            {
                                // The start of capture is logged before StartCapture runs, so the
                                // log entry exists even if starting throws into the outer handler.
                                WriteOperationLog ( ResourceStringProvider.GetString ( -170717977 ), ResourceStringProvider.GetString ( -170715075 ) );
                                StartCapture ( );
                                break;
                            }

                            case 49:
                            {
                                StopCapture ( );
                                break;
                            }

                            case 21:
                            {
                                // Status 21 reloads the roll only after confirmation. A cancelled
                                // dialog leaves every flag untouched.
                                MessageDialog dialog = new MessageDialog ( Flag.ConfirmRestart );

                                if ( dialog.ShowDialog (  ) != DialogResult.OK )
                                {
                                    break;
                                }
                                // isRefreshNeeded is set before ReloadRolling runs, and the log
                                // entry is written only after the reload returns.
                                isRefreshNeeded = true;
                                ReloadRolling (  );
                                WriteOperationLog ( ResourceStringProvider.GetString ( -170715092 ), string.Empty );
                                break;
                            }

                            case 5:
                            {
                                // Status 5 steps through three fields on successive presses. It
                                // needs a numeric current length, which is both the default value
                                // offered and the upper bound for the entry.
                                if ( GlobalVars.IsNumber ( GetCurrentLength ( )) == false )
                                {
                                    break;
                                }
                                string length = GetCurrentLength (  );
                                // inputStep is raised before the dialog and lowered again on every
                                // path that rejects the entry: cancel, empty value, value over the
                                // length, or a step past 3. So it only advances when a value is
                                // accepted. Example: at 0 it becomes 1 and fills firstLengthBox;
                                // the next accepted press fills pieceCountBox, then rollNoBox.
                                inputStep++;
                                inputDialog = new DefectInputDialog ( Flag.InputFirstLength, length, GetLengthUnit (  ) );

                                if ( inputDialog.ShowDialog ( this ) == DialogResult.OK )
                                {
                                    if ( !string.IsNullOrEmpty ( inputDialog.InputValue ) )
                                    {
                                        // Both strings are parsed as decimals. With a current
                                        // length of 120.5, an entry of 100 is accepted and 130 is
                                        // rejected. A non-numeric entry makes decimal.Parse throw
                                        // a FormatException, which the outer catch handles.
                                        if ( decimal.Parse ( inputDialog.InputValue ) <= decimal.Parse ( length ) )
                                        {
                                            length = inputDialog.InputValue;
                                            hasEditedLength = true;
                                            if ( this.inputStep == 1 )
                                            {
                                                this.firstLengthBox.Text = length;
                                            }
                                            else if ( inputStep == 2 )
                                            {
                                                this.pieceCountBox.Text = length;
                                            }
                                            else if ( inputStep == 3 )
                                            {
                                                this.rollNoBox.Text = length;
                                            }
                                            // A fourth press raises inputStep to 4, passes the
                                            // length checks, writes no box and no record, and is
                                            // brought back to 3 here. Later presses therefore
                                            // never move past the third field.
                                            if ( inputStep <= 3 )
                                            {
                                                AddDefectRecords ( ResourceStringProvider.GetString ( -170714628 ), ResourceStringProvider.GetString ( -170715107 ), string.Empty, length );
                                            }
                                            else
                                            {
                                                this.inputStep--;
                                            }
                                        }
                                        else
                                        {
                                            this.inputStep--;
                                        }
                                    }
                                    else
                                    {
                                        this.inputStep--;
                                    }
                                }
                                else
                                {
                                    this.inputStep--;
                                }
                                break;
                            }
                            case 6:
                            {
                                // Status 6 edits the batch number, starting from the current
                                // BatchNo. Cancel leaves every field unchanged.
                                inputDialog = new DefectInputDialog ( Flag.InputBatchNo, BatchNo, string.Empty );

                                if ( inputDialog.ShowDialog ( this ) != DialogResult.OK)
                                {
                                    break;
                                }
                                BatchNo = inputDialog.InputValue;
                                this.SelectedValue = BatchNo;

                                // SaveRollNo runs before the batch number is saved as a roll
                                // argument. BatchNo is then passed by ref, and the text box is
                                // filled afterwards, so it shows BatchNo as it stands after that
                                // call.
                                SaveRollNo ( false );
                                // The lambda picks the rollArgument property under which the value
                                // is stored. Every SaveRollArgument call in this handler passes 0
                                // as its first argument.
                                SaveRollArgument ( 0, GetPropertyName (x => rollArgument.BatchNo_RollNo), ref BatchNo);
                                batchTextBox.Text = BatchNo;
                                machineNoBox.Text = lastRollNo;
                                break;
                            }
                            case 36:
                            {
                                // Status 36 follows the batch-number pattern for MachineNo: set
                                // SelectedValue, save the roll number, then save the argument. No
                                // text box is refreshed here.
                                inputDialog = new DefectInputDialog ( Flag.InputMachineNo, MachineNo, string.Empty );
                                if ( inputDialog.ShowDialog ( this ) != DialogResult.OK )
                                {
                                    break;
                                }
                                MachineNo = inputDialog.InputValue;
                                this.SelectedValue = MachineNo;

                                SaveRollNo ( false );
                                SaveRollArgument ( 0, GetPropertyName (x => rollArgument.MachineNo), ref MachineNo);
                                break;
                            }
                            case 7:
                            {
                                // Status 7 edits the width in the width unit. The value is both
                                // saved as a roll argument and kept in editedWidth, and the
                                // summary text is rebuilt to show it.
                                inputDialog = new DefectInputDialog ( Flag.InputWidth, GetWidth ( ), GetWidthUnit ( ) );

                                if ( inputDialog.ShowDialog ( this ) != DialogResult.OK )
                                {
                                    break;
                                }
                                inputValue = inputDialog.InputValue;
                                SaveRollArgument ( 0, GetPropertyName (x => rollArgument.Width), ref inputValue);
                                this.editedWidth = inputDialog.InputValue;
                                RefreshSummaryText ( );
                                break;
                            }
                            case 8:
                            {
                                // Status 8 edits the length of the selected defect. It needs the
                                // grid to hold focus and at least one row. The grid's current row
                                // index is used for both defectItems and defectDataList, so the
                                // two lists must stay aligned row for row.
                                if ( !this.defectGrid.Focused || this.defectItems.Count <= 0 )
                                {
                                    break;
                                }
                                OrderProductRollingDefectInfo defect = this.defectItems[ this.defectGrid.CurrentRow.Index ];
                                // The dialog is seeded with the defect's name, its position
                                // converted to decimal, the unit and its present length, so the
                                // operator edits in context.
                                inputDialog = new DefectInputDialog ( Flag.InputDefectLength, defect.Defects, Convert.ToDecimal ( defect.Position ), getDefectLengthUnit (), defect.DefectLength );

                                // Both cancel and an empty entry leave the defect unchanged.
                                if ( inputDialog.ShowDialog ( this ) != DialogResult.OK || string.IsNullOrEmpty ( inputDialog.InputValue ) )
                                {
                                    break;
                                }

                                // The stored length is reduced by GetOneDecimal. The display
                                // string joins that same value, a separator and the defect length
                                // unit.
                                this.defectItems[ this.defectGrid.CurrentRow.Index ].DefectLength = GlobalVars.GetOneDecimal ( inputDialog.InputValue );
                                this.defectItems[ this.defectGrid.CurrentRow.Index ].DefectLengthUnit = string.Concat ( GlobalVars.GetOneDecimal( inputDialog.InputValue ), ResourceStringProvider.GetString ( -170720688 ), getDefectLengthUnit () );
                                this.defectDataList[ this.defectGrid.CurrentRow.Index ].Lenght = Convert.ToDouble ( defect.DefectLength );
                                // The defect's position is passed here, while deletion (status 19)
                                // passes 0.
                                setSpectitonValue ( Convert.ToDouble ( defect.Position ) );

                                // IsScoreOrLength selects which rebinding runs: points or lengths.
                                // The grade is then evaluated with isShort false, because the roll
                                // length has not changed.
                                if ( Config.CommonConfig.IsScoreOrLength == ResourceStringProvider.GetString ( -170721196 ) )
                                {
                                    RebindDefectPoints ( string.Empty, false );
                                }
                                else
                                {
                                    RebindDefectLengths ( string.Empty, false );
                                }

                                EvaluateGrade ( false );
                                break;
                            }
                            case 9:
                            {
                                // Status 9 edits the roll weight. It is saved as a roll argument
                                // and kept in editedWeight; unlike width, the summary is not
                                // rebuilt here.
                                inputDialog = new DefectInputDialog ( Flag.InputWeight, GetWeight ( ), GetWeightUnit ( ) );

                                if ( inputDialog.ShowDialog ( this ) != DialogResult.OK )
                                {
                                    break;
                                }
                                inputValue = inputDialog.InputValue;
                                SaveRollArgument ( 0, GetPropertyName (x => rollArgument.Roll_weight), ref inputValue);
                                this.editedWeight = inputDialog.InputValue;
                                break;
                            }
                            case 10:
                            {
                                // Status 10 edits the batch difference, with the same
                                // save-then-refresh order as width.
                                inputDialog = new DefectInputDialog ( Flag.InputBatchDiff, GetBatchDiff ( ) , GetBatchDiffUnit () );

                                if ( inputDialog.ShowDialog ( this ) != DialogResult.OK )
                                {
                                    break;
                                }
                                inputValue = inputDialog.InputValue;
                                SaveRollArgument ( 0, GetPropertyName (x => rollArgument.Batch_Diff), ref inputValue);
                                this.batchDiffValue = inputDialog.InputValue;
                                RefreshSummaryText ( );

                                break;
                            }
                            case 4:
                            {
                                // Status 4 opens a key-capture dialog seeded with the pressed key.
                                // The chosen key text becomes the touch value.
                                keyDialog = new KeyCaptureDialog ( Flag.SelectTouch, e.KeyCode );

                                if ( keyDialog.ShowDialog (  ) == DialogResult.OK )
                                {
                                    string touch = keyDialog.KeyText;
                                    SaveRollArgument ( 0, GetPropertyName (x => rollArgument.Touch), ref touch);
                                    editedTouch = touch;
                                }
                                // The summary is refreshed even when the dialog is cancelled, so
                                // it always reflects the current editedTouch.
                                RefreshSummaryText ( );
                                break;
                            }
                            case 11:
                            {
                                // Statuses 11 and 12 (filling and bowed weft) both display in the
                                // skew unit and follow the save-then-refresh pattern.
                                inputDialog = new DefectInputDialog ( Flag.InputFilling, GetFilling ( ), GetSkewUnit () );

                                if ( inputDialog.ShowDialog ( this ) != DialogResult.OK )
                                {
                                    break;
                                }
                                inputValue = inputDialog.InputValue;
                                SaveRollArgument ( 0, GetPropertyName (x => rollArgument.Filling), ref inputValue);
                                this.editedFilling = inputDialog.InputValue;
                                RefreshSummaryText ( );
                                break;
                            }
                            case 12:
                            {
                                inputDialog = new DefectInputDialog ( Flag.InputBowedWeft, GetBowedWeft (), GetSkewUnit () );

                                if ( inputDialog.ShowDialog ( this ) != DialogResult.OK )
                                {
                                    break;
                                }
                                inputValue = inputDialog.InputValue;
                                SaveRollArgument ( 0, GetPropertyName (x => rollArgument.BowedWeft), ref inputValue);
                                this.editedBowedWeft = inputDialog.InputValue;
                                RefreshSummaryText ();
                                break;
                            }

                            case 2:
                            {
                                // Status 2 picks the finished grade by key capture. On OK the
                                // label always changes.
                                keyDialog = new KeyCaptureDialog ( Flag.SelectGrade, e.KeyCode );

                                if ( keyDialog.ShowDialog () != DialogResult.OK )
                                {
                                    break;
                                }

                                this.gradeLabel.Text = keyDialog.KeyText;
                                // The grade is stored on the roll and written through
                                // RollingService only while a roll is current. Otherwise the label
                                // alone holds it.
                                if ( CurrentRolling != null )
                                {
                                    CurrentRolling.FinishProductsGrade = this.gradeLabel.Text;
                                    RollingService.UpdateOrderProductRollingProductGrade ( CurrentRolling );
                                    WriteOperationLog ( ResourceStringProvider.GetString ( -170715128 ), string.Concat ( ResourceStringProvider.GetString ( -170717906 ), CurrentRolling.RollingDefectNO ) );
                                }
                            
                                break;
                            }

                            case 13:
                            {
                                // Status 13 finishes the whole order after confirmation.
                                MessageDialog dialog = new MessageDialog ( Flag.ConfirmFinishOrder );

                                if ( dialog.ShowDialog (  ) != DialogResult.OK )
                                {
                                    break;
                                }
                                // The status is set to Completed before the export, so exported
                                // data is taken after the change. Running stops and the SyncTool
                                // status call and log happen before Close, since Close ends the
                                // form.
                                CurrentStatus = OrderStatus.Completed;
                                if ( IsSyncEnabled )
                                {
                                    syncWorker.ExportRollData ( );
                                }
                                SetRunning ( false );
                                RalleRo.ClassLibrary.SyncTool.DnRollNo_StatusToEnabled ( );
                                WriteOperationLog ( ResourceStringProvider.GetString ( -170717517 ), ResourceStringProvider.GetString ( -170714117 ) );
                                Close (  );
                                break;
                            }

                            case 14:
                            {
                                // Status 14 ends a roll after confirmation and needs a numeric
                                // current length. With a non-numeric length it breaks before
                                // ResetInput.
                                if ( GlobalVars.IsNumber ( GetCurrentLength ( )) == false )
                                {
                                    break;
                                }
                                MessageDialog dialog = new MessageDialog ( Flag.ConfirmEndRoll );
                                if ( dialog.ShowDialog (  ) == DialogResult.OK )
                                {
                                    // prevLength takes lengthLimit whenever the end is confirmed,
                                    // even when no roll processing follows.
                                    prevLength = lengthLimit;
                                    // The saved message and the background roll step run only when
                                    // no roll is current and the mode is automatic. ResetInput
                                    // below runs whether the dialog was confirmed or not.
                                    if ( CurrentRolling == null && IsAutomatic () )
                                    {
                                        if ( CurrentStatus == OrderStatus.Continuous )
                                        {
                                            CheckCommandAllowed ( LimitCommandEnum.ContinuousRolling , e.KeyCode.ToString () );
                                        }
                                        else
                                        {
                                            CheckCommandAllowed ( LimitCommandEnum.Rolling , e.KeyCode.ToString () );
                                        }
                                        MessageDialog savedDialog = new MessageDialog ( Flag.RollSaved );
                                        savedDialog.ShowDialog ();
                                        // ThreadDnRoll runs on a new thread. No roll is current
                                        // here, so the log names the roll by its number on screen.
                                        new Thread ( ThreadDnRoll ).Start ();
                                        WriteOperationLog ( ResourceStringProvider.GetString ( -170714130 ), string.Concat ( ResourceStringProvider.GetString ( -170714147 ), rollingDefectNoBox.Text ) );
                                    }
                                }
                                ResetInput ();
                                break;
                            }


                            //连续生产
                            case 15:
                            {

                                // Status 15 switches to continuous production. It needs two
                                // confirmations: the message dialog and a batch-number entry.
                                // Cancelling either one leaves the status unchanged.
                                MessageDialog dialog = new MessageDialog ( Flag.ConfirmContinueProduction );

                                if ( dialog.ShowDialog (  ) != DialogResult.OK )
                                {
                                    break;
                                }
                                inputDialog = new DefectInputDialog ( Flag.InputBatchNo, string.Empty, string.Empty );

                                if ( inputDialog.ShowDialog ( this ) != DialogResult.OK )
                                {
                                    break;
                                }
                                // The entered value is kept in ExitReason, and OrderProductId is
                                // taken from orderProduct2 before the form closes. The export,
                                // when sync is on, runs after these are set.
                                CurrentStatus = OrderStatus.Continuous;
                                ExitReason = inputDialog.InputValue;
                                OrderProductId = orderProduct2.OrderProductID;
                                if ( IsSyncEnabled )
                                {
                                    syncWorker.ExportRollData ( );
                                }
                                Close();
                                break;
                            }

                            case 16:
                            {
                                // Status 16 replaces defectNote with a new note whose first field
                                // is empty and the other three fields come from fixed texts, moves
                                // on to the next roll, and clears the input.
                                defectNote = new NoteDefectMes ( string.Empty, ResourceStringProvider.GetString ( -170714658 ), ResourceStringProvider.GetString ( -170714679 ), ResourceStringProvider.GetString ( -170714679 ) );
                                ProcessImmediateNext();
                                ResetInput();
                                WriteOperationLog ( ResourceStringProvider.GetString ( -170714189 ), string.Empty );
                                break;
                            }
                            case 17:
                            {
                                // Status 17 edits the original length in the length unit. It is
                                // saved as a roll argument and kept in editedOriginalLength.
                                inputDialog = new DefectInputDialog ( Flag.InputOriginalLength, GetOriginalLength (), GetLengthUnit () );

                                if ( inputDialog.ShowDialog ( this ) != DialogResult.OK )
                                {
                                    break;
                                }

                                string originalLength = inputDialog.InputValue;
                                SaveRollArgument ( 0, GetPropertyName (x => rollArgument.OriginalLength), ref originalLength);
                                editedOriginalLength = inputDialog.InputValue;
                                break;
                            }
                            case 20:
                            {
                                // Status 20 pauses the order: status Suspended, optional export,
                                // then Close. Unlike finishing, it does not call
                                // SetRunning(false).
                                MessageDialog dialog = new MessageDialog ( Flag.ConfirmPauseOrder );

                                if ( dialog.ShowDialog (  ) != DialogResult.OK )
                                {
                                    break;
                                }

                                CurrentStatus = OrderStatus.Suspended;
                                if ( IsSyncEnabled )
                                {
                                    syncWorker.ExportRollData ( );
                                }
                                Close ();
                                break;
                            }

                            case 18:
                            {
                                // Here ThreadDnRoll runs synchronously on the UI thread before the
                                // label is printed. Case 14 starts it on a new thread.
                                ThreadDnRoll();
                                PrintRollLabel();
                                break;
                            }


                            case 19:
                            {
                                // Status 19 deletes the selected defect. It is ignored unless the
                                // grid has focus and holds a row.
                                if ( this.defectGrid.Focused && this.defectItems.Count > 0)
                                {

                                    MessageDialog dialog = new MessageDialog ( Flag.ConfirmDeleteDefect );
                                    if ( dialog.ShowDialog (  ) != DialogResult.OK )
                                    {
                                        break;
                                    }

                                    if ( defectItems.Count > 0 )
                                    {
                                        // The index is read from the grid's current row for each
                                        // removal. defectDataList is trimmed first, because the
                                        // binding-source removal below moves the grid off the
                                        // deleted row and would change that index.
                                        this.defectDataList.RemoveAt ( this.defectGrid.CurrentRow.Index );
                                        // Through the binding, so that the grid (under Mono too) moves off the row.
                                        this.defectBindingSource.RemoveAt ( this.defectGrid.CurrentRow.Index );
                                        // After a deletion the value is set from 0, where an edit
                                        // (status 8) uses the defect's position.
                                        setSpectitonValue ( 0 );

                                        // Numbering is redone before rebinding so that points or
                                        // lengths and the grade are worked out from the renumbered
                                        // list. isShort is false because the roll length is
                                        // unchanged.
                                        RenumberDefects();
                                        if ( Config.CommonConfig.IsScoreOrLength == ResourceStringProvider.GetString ( -170721196 ) )
                                        {
                                            RebindDefectPoints ( string.Empty, false );
                                        }
                                        else
                                        {
                                            RebindDefectLengths ( string.Empty, false );
                                        }
                                        EvaluateGrade ( false );
                                    }
                                }
                                break;
                            }
                            case 24:
                            {
                                // Statuses 24 to 27 only undo the default suppression, so these
                                // keys go on to the focused control as normal input.
                                e.SuppressKeyPress = false;
                                break;
                            }
                            case 25:
                            {
                                e.SuppressKeyPress = false;
                                break;
                            }


                            case 26:
                            {
                                e.SuppressKeyPress = false;
                                break;
                            }

                            case 27:
                            {
                                e.SuppressKeyPress = false;
                                break;
                            }

                            case 31:
                            {
                                // Status 31 ends the roll with a result dialog. The idle timer,
                                // the speed display and counting are stopped first, so the length
                                // cannot change while the dialog is open.
                                if ( GlobalVars.IsNumber ( GetCurrentLength ( ) ) )
                                {
                                    idleTimer.Enabled = false;
                                    ShowSpeed ( 0d );
                                    PauseCounting ( );
                                    ResultDialog resultDialog;
                                    // The pending note is offered in the dialog only when sync is
                                    // enabled; otherwise an empty note is passed.
                                    if ( IsSyncEnabled )
                                    {
                                        resultDialog = new ResultDialog ( Flag.ConfirmEndRoll, GetCurrentLength ( ), defectItems.Count, GetLengthUnit ( ), pendingNote );
                                    }
                                    else
                                    {
                                        resultDialog = new ResultDialog ( Flag.ConfirmEndRoll, GetCurrentLength ( ), defectItems.Count, GetLengthUnit ( ), string.Empty );
                                    }

                                    if ( resultDialog.ShowDialog ( ) == DialogResult.OK )
                                    {
                                        prevLength = lengthLimit;
                                        // Roll completion runs only when no roll is current. The
                                        // dialog's length, weight and amount are taken from it
                                        // first.
                                        if ( CurrentRolling == null )
                                        {
                                            decimal rollLength = resultDialog.GetLength ( );
                                            SetRollWeight ( resultDialog.GetWeight ( ) );
                                            lastAmount = resultDialog.GetAmount ( );
                                            // Two give-meter settings are compared against
                                            // different texts: one adds the give meter, the other
                                            // subtracts it. In length mode meterOffset is also
                                            // subtracted. Example: dialog length 100, give meter
                                            // 2, offset 0.5 gives 102 (add, points), 101.5 (add,
                                            // lengths), 98 (subtract, points) or 97.5 (subtract,
                                            // lengths).
                                            if ( Config.CommonConfig.IsGiveMeter == ResourceStringProvider.GetString ( -170720958 ) )
                                            {
                                                if ( Config.CommonConfig.IsScoreOrLength == ResourceStringProvider.GetString ( -170721196 ) )
                                                {
                                                    rollLength += GetGiveMeter ( );
                                                }
                                                else
                                                {
                                                    rollLength = rollLength + GetGiveMeter ( ) - meterOffset;
                                                }
                                            }
                                            if ( Config.CommonConfig.IsGiveMeter == ResourceStringProvider.GetString ( -170721196 ) )
                                            {
                                                if ( Config.CommonConfig.IsScoreOrLength == ResourceStringProvider.GetString ( -170721196 ) )
                                                {
                                                    rollLength -= GetGiveMeter ( );
                                                }
                                                else
                                                {
                                                    rollLength = rollLength - GetGiveMeter ( ) - meterOffset;
                                                }
                                            }
                                            // Shortness is judged on the adjusted length. With a
                                            // limit of 100, an adjusted 98 counts as short and
                                            // 101.5 does not.
                                            bool isShort = lengthLimit > rollLength;
                                            // The adjusted length is passed on as text in the
                                            // decimal's default string form. Rebinding and grading
                                            // follow, so they see the completed roll.
                                            CompleteRolling ( rollLength.ToString ( ), GetFinishValue ( ), true );
                                            if ( Config.CommonConfig.IsScoreOrLength == ResourceStringProvider.GetString ( -170721196 ) )
                                            {
                                                RebindDefectPoints ( string.Empty, false );
                                            }
                                            else
                                            {
                                                RebindDefectLengths ( string.Empty, false );
                                            }
                                            EvaluateGrade ( isShort );
                                            if ( IsAutomatic ( ) )
                                            {
                                                // The saved message is skipped when the ignore list
                                                // holds the configured entry. The log line is
                                                // written in automatic mode either way.
                                                if ( !Config.CommonConfig.EnterIgnoreList.Contains ( ResourceStringProvider.GetString ( -170714208 ) ) )
                                                {
                                                    MessageDialog savedDialog = new MessageDialog ( Flag.RollSaved );
                                                    savedDialog.ShowDialog ( );
                                                }
                                                WriteOperationLog ( ResourceStringProvider.GetString ( -170714223 ), string.Concat ( ResourceStringProvider.GetString ( -170717906 ), CurrentRolling.RollingDefectNO ) );
                                            }
                                        }
                                    }
                                }

                                // Printing and moving on run whatever the dialog result and even
                                // when the length was not numeric. Their exceptions are only
                                // written to the system log, so the operator sees no message.
                                try
                                {
                                    if ( Config.CommonConfig.IsImmediatelyPrint == ResourceStringProvider.GetString ( -170720619 ) )
                                    {
                                        ThreadDnRoll ( );
                                        PrintRollLabel ( );
                                    }
                                    if ( Config.CommonConfig.IsImmediatelyNext == ResourceStringProvider.GetString ( -170720619 ) )
                                    {
                                        ProcessImmediateNext ( );
                                    }
                                }
                                catch ( Exception ex )
                                {
                                    LogTool.WriteSysLog ( ex.ToString ( ) );
                                }
                                // Input is cleared on every path through status 31, including a
                                // cancelled dialog.
                                ResetInput ( );
                                break;
                            }

                            case 32:
                            {
                                // Status 32 ends a roll without the numeric-length check, the
                                // pause, or any give-meter adjustment. Shortness uses the raw
                                // length from the dialog.
                                ResultDialog resultDialog = new ResultDialog ( Flag.ConfirmEndRoll, GetCurrentLength ( ), defectItems.Count, GetLengthUnit ( ), string.Empty );
                                if ( resultDialog.ShowDialog ( ) == DialogResult.OK )
                                {
                                    bool isShort = lengthLimit > resultDialog.GetLength ( );
                                    CompleteRolling ( resultDialog.GetLength ( ).ToString ( ), GetFinishValue ( ), true );
                                    if ( Config.CommonConfig.IsScoreOrLength == ResourceStringProvider.GetString ( -170721196 ) )
                                    {
                                        RebindDefectPoints ( string.Empty, false );
                                    }
                                    else
                                    {
                                        RebindDefectLengths ( string.Empty, false );
                                    }
                                    EvaluateGrade ( isShort );
                                    // The length-exceeded message is shown after grading, and only
                                    // for a confirmed dialog.
                                    if ( IsLengthExceeded ( ) )
                                    {
                                        MessageDialog exceededDialog = new MessageDialog ( Flag.LengthExceeded );
                                        exceededDialog.ShowDialog ( );
                                    }
                                }

                                try
                                {
                                    // The upload runs whatever the dialog result. A failure is
                                    // only logged, so the key press still completes.
                                    UploadCurlyInfo ( );
                                }
                                catch ( Exception ex )
                                {
                                    LogTool.WriteSysLog ( ex.ToString ( ) );
                                }
                                break;
                            }

                            case 33:
                            {
                                // Status 33 exports to the drive found by FindExportDrive.
                                // exportDrive is read only after that call returns true.
                                if ( FindExportDrive ())
                                {
                                    GlobalVars.SyncPath ( exportDrive.Name );

                                    // The file path is built from the drive's root name, the
                                    // company name, a fixed text, the current time in a fixed
                                    // format and a fixed ending. Two exports within the same
                                    // formatted time get the same name.
                                    string fileName = string.Concat ( exportDrive.Name, Config.XmlInitConfig.CompanyName_CN, ResourceStringProvider.GetString ( -170714240 ), DateTime.Now.ToString ( ResourceStringProvider.GetString ( -170714225 ) ), ResourceStringProvider.GetString ( -170714265 ) );
                                    string message = string.Empty;

                                    // On failure SyncTool's out message is shown as-is and no
                                    // success dialog follows.
                                    if ( !RalleRo.ClassLibrary.SyncTool.ExportDefectRoll ( fileName , out message ) )
                                    {
                                        MessageDialog errorDialog = new MessageDialog ( message );
                                        errorDialog.ShowDialog (  );
                                        break;
                                    }
                                    
                                    MessageDialog doneDialog = new MessageDialog ( Flag.ExportSucceeded );
                                    doneDialog.ShowDialog (  );
                                }
                                else
                                {
                                    // Without an export drive, a fixed message is shown and
                                    // nothing is written.
                                    MessageDialog dialog = new MessageDialog ( ResourceStringProvider.GetString ( -170714286 ) );
                                    dialog.ShowDialog ();
                                }
                                break;
                            }

                            case 34:
                            {
                                // Status 34 imports orders from a file on the export drive.
                                // Without that drive the same fixed message as export is shown.
                                if ( FindExportDrive() )
                                {
                                    string filePath = string.Empty;
                                    OpenFileDialog fileDialog = new OpenFileDialog ();
                                    fileDialog.DefaultExt = ResourceStringProvider.GetString ( -170714297 );
                                    // The hidden-string stand-in's id text is no "text|pattern" filter; the dialog then lists every file.
                                    try
                                    {
                                        fileDialog.Filter = ResourceStringProvider.GetString ( -170714319 );
                                    }
                                    catch ( ArgumentException )
                                    {
                                    }
                                    // The dialog result is not checked. Only the chosen file name
                                    // decides whether the import goes ahead.
                                    fileDialog.ShowDialog ();
                                    filePath = fileDialog.FileName;
                                    // A path without the expected text returns from the whole
                                    // handler. This skips the status-1 check below, which could
                                    // not match status 34 anyway.
                                    if ( filePath.IndexOf(ResourceStringProvider.GetString ( -170714332 )) < 0 )
                                    {
                                        return;
                                    }


                                    string message = string.Empty;

                                    // ImportOrders reports failure through its return value. Its
                                    // message is shown and the success dialog is skipped.
                                    if ( !RalleRo.ClassLibrary.SyncTool.ImportOrders ( filePath, out message ) )
                                    {
                                        MessageDialog errorDialog = new MessageDialog ( message );
                                        errorDialog.ShowDialog (  );
                                        break;
                                    }

                                    MessageDialog doneDialog = new MessageDialog ( Flag.ImportSucceeded );
                                    doneDialog.ShowDialog (  );
                                }
                                else
                                {
                                    MessageDialog dialog = new MessageDialog ( ResourceStringProvider.GetString ( -170714286 ) );
                                    dialog.ShowDialog ();
                                }

                                break;
                            }

                            case 37:
                            {
                                // Status 37 reloads the form from orderProduct, made the selected
                                // order product before LoadOrderProduct runs.
                                SelectedOrderProduct = orderProduct;
                                LoadOrderProduct ();
                                break;
                            }

                            case 38:
                            {
                                // Status 38 stops running and logs it with the same detail text
                                // used when capture starts (status 50).
                                SetRunning ( false );
                                WriteOperationLog ( ResourceStringProvider.GetString ( -170714324 ), ResourceStringProvider.GetString ( -170715075 ) );
                                break;
                            }

                            case 40:
                            {
                                // Status 40 merges a note dialog's result into defectNote. The
                                // touch, head colour and side colour fields overwrite the stored
                                // ones only when non-empty, so blanks keep earlier values.
                                NoteDefectDialog noteDialog = new NoteDefectDialog ( Flag.NoteDefect );

                                if ( noteDialog.ShowDialog ( this ) == DialogResult.OK )
                                {
                                    NoteDefectMes note = noteDialog.NoteResult;
                                    if ( note.TouchDefect != string.Empty )
                                    {
                                        defectNote.TouchDefect = note.TouchDefect;
                                    }
                                    if ( note.HeadColorDefect != string.Empty )
                                    {
                                        defectNote.HeadColorDefect = note.HeadColorDefect;
                                    }
                                    if ( note.SideColorDefect != string.Empty )
                                    {
                                        defectNote.SideColorDefect = note.SideColorDefect;
                                    }
                                    // Free-text notes are merged instead of overwritten. A blank
                                    // or whitespace-only entry is ignored.
                                    if ( note.NoteDefect.Trim () != string.Empty )
                                    {
                                        // Existing notes are split on the separator they are
                                        // joined with.
                                        string[] parts = defectNote.NoteDefect.Split ( new[] { ResourceStringProvider.GetString ( -170714337 ) }, StringSplitOptions.None );
                                        // An entry without the separator text is appended as a new
                                        // part, or it becomes the whole note when the stored note
                                        // is empty. An exact repeat of an existing part is
                                        // dropped.
                                        if ( !note.NoteDefect.Trim ().Contains ( ResourceStringProvider.GetString ( -170720688 ) ) )
                                        {
                                            if ( parts.Contains ( note.NoteDefect.Trim () ) == false )
                                            {
                                                defectNote.NoteDefect = defectNote.NoteDefect.Trim () == string.Empty ? note.NoteDefect.Trim () : defectNote.NoteDefect.Trim () + ResourceStringProvider.GetString ( -170714337 ) + note.NoteDefect.Trim ();
                                            }
                                        }
                                        else
                                        {
                                            // The last two characters of the entry's first word
                                            // are its suffix and the rest is its prefix. For a
                                            // first word "abcd", suffix is "cd" and prefix is
                                            // "ab". A first word shorter than two characters makes
                                            // Substring throw, which the outer catch handles.
                                            string firstWord = note.NoteDefect.Trim ().Split ( ' ' )[ 0 ];
                                            string suffix = firstWord.Substring ( firstWord.Length - 2 );
                                            string prefix = firstWord.Substring ( 0 , firstWord.Length - 2 );
                                            // Three known suffixes each add their own text to the
                                            // prefix. Other suffixes leave the prefix as cut.
                                            if ( suffix == ResourceStringProvider.GetString ( -170714361 ) )
                                            {
                                                prefix += ResourceStringProvider.GetString ( -170720688 );
                                            }
                                            else if ( suffix == ResourceStringProvider.GetString ( -170714384 ) )
                                            {
                                                prefix += ResourceStringProvider.GetString ( -170714375 );
                                            }
                                            else if ( suffix == ResourceStringProvider.GetString ( -170714394 ) )
                                            {
                                                prefix += ResourceStringProvider.GetString ( -170714385 );
                                            }
                                            bool found = false;
                                            // The first existing part containing the prefix is
                                            // replaced by the entry with its suffix removed, so a
                                            // new value for the same item replaces the old one
                                            // instead of being added.
                                            for ( int i = 0 ; i < parts.Length ; i++ )
                                            {
                                                if ( parts[ i ].Trim ().Contains ( prefix ) )
                                                {
                                                    found = true;
                                                    parts[ i ] = note.NoteDefect.Replace ( suffix , string.Empty );
                                                    break;
                                                }
                                            }
                                            if ( found )
                                            {
                                                defectNote.NoteDefect = string.Join ( ResourceStringProvider.GetString ( -170714337 ) , parts );
                                            }
                                            else
                                            {
                                                // With no part matching the prefix, the suffix-free
                                                // entry is appended with the separator, or stands
                                                // alone when the stored note is empty.
                                                defectNote.NoteDefect = defectNote.NoteDefect.Trim () == string.Empty ? note.NoteDefect.Trim ().Replace ( suffix , string.Empty ) : defectNote.NoteDefect.Trim () + ResourceStringProvider.GetString ( -170714337 ) + note.NoteDefect.Trim ().Replace ( suffix , string.Empty );
                                            }
                                        }
                                    }
                                }
                                // The summary is rebuilt even when the note dialog is cancelled.
                                RefreshSummaryText ();
                                break;
                            }

                            case 48:
                            {
                                // Status 48 closes the form after confirmation and sets
                                // IsCancelled before Close, so the form closes marked as
                                // cancelled.
                                MessageDialog dialog = new MessageDialog ( Flag.ConfirmExit );

                                if ( dialog.ShowDialog (  ) != DialogResult.OK )
                                {
                                    break;
                                }
                                IsCancelled = true;
                                Close();
                                break;
                            }
                        }


                        // Status 1 has no case in the switch and is handled here. The defect is
                        // recorded under the key's plain name at the current length, and only
                        // while that length is numeric.
                        if ( defectOrder.OperationStatus == 1 )
                        {
                            if ( GlobalVars.IsNumber ( GetCurrentLength ( )) )
                            {
                                SubmitDefect ( e.KeyCode.ToString (), GetCurrentLength () );

                                if ( this.defectItems.Count >= 1 )
                                {
                                    // The last row's first cell becomes current, which moves the
                                    // grid's selection to the defect just added.
                                    this.defectGrid.CurrentCell = this.defectGrid.Rows[ this.defectItems.Count - 1 ].Cells[ 0 ];
                                }
                            }
                        }
                    }

                }

            }
            catch ( Exception ex )
            {
                // The exception is logged with its message, and the operator sees only the fixed
                // text. The key press remains suppressed, because SuppressKeyPress was set at the
                // start.
                log.Info ( string.Concat ( ResourceStringProvider.GetString ( -170714404 ), ex.Message ), ex );
                MessageBox.Show ( ResourceStringProvider.GetString ( -170714404 ) );
            }

        }
        #endregion HandleKeyDown
    }
}
