using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RalleRo.ClassLibrary.SyncUtils.Models;
using RalleRo.Config;
using RalleRo.Core;
using RalleRo.Core.Bussiness;
using RalleRo.Core.Dao.Imp;
using RalleRo.Counter;
using Xunit;

namespace RalleRo.Tests.DefectEntry
{
    /// <summary>
    /// The length counter, the roll data, the roll numbers, ending and saving a roll and the next roll, with the
    /// keys of a new database (F1 grade, F2 touch, F4 batch, F5 width, F6 weight, F7 batch difference, F8 skew, F9 bow,
    /// F10 original length, F11 machine, Enter end, D0 end and upload, D3 end (confirm), D4 next, D6 restart, End
    /// reload, Pause stop counting).
    /// </summary>
    public class RollTests : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;
        private readonly List<string> settings = new List<string>();

        /// <summary>The dialogs answered, by their caption (the Flag they were opened with).</summary>
        private static readonly List<string> dialogs = new List<string>();

        private static Dictionary<string, string> Cache
        {
            get { return (Dictionary<string, string>)typeof(CommonConfig).GetField("CacheDictionary", Any).GetValue(null); }
        }

        /// <summary>Sets a setting for this test only (CommonConfig keeps a setting after its first read).</summary>
        private void Setting(string name, string value)
        {
            FieldInfo field = typeof(CommonConfig).GetField("_" + name, Any);
            if (field != null)
                field.SetValue(null, value);
            else
                Cache[name] = value;
            settings.Add(name);
        }

        public void Dispose()
        {
            foreach (string name in settings)
            {
                FieldInfo field = typeof(CommonConfig).GetField("_" + name, Any);
                if (field != null)
                    field.SetValue(null, string.Empty);
                else
                    Cache.Remove(name);
            }
            dialogs.Clear();
            Screen.Unanswered.Clear();
        }

        private static string Shown(DefectEntryForm form, string control)
        {
            return Screen.Get<Control>(form, control).Text;
        }

        /// <summary>The roll stands at this length: the counter shows it and the idle timer no longer moves it.</summary>
        private static void At(DefectEntryForm form, string length)
        {
            Screen.Get<System.Windows.Forms.Timer>(form, "idleTimer").Enabled = false;
            Screen.Get<Control>(form, "totalWeightBox").Text = length;
        }

        private static void Wait(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static Action<Form> Ok(Action<Form> fill)
        {
            return f => { dialogs.Add(f.Text); fill(f); f.DialogResult = DialogResult.OK; };
        }

        private static Action<Form> Confirm()
        {
            return Ok(f => { });
        }

        private static Action<Form> Input(string value)
        {
            return Ok(f => ((DefectInputDialog)f).InputValue = value);
        }

        private static Action<Form> Choose(string value)
        {
            return Ok(f => ((KeyCaptureDialog)f).KeyText = value);
        }

        /// <summary>The result dialog of a roll's end: its length and weight boxes filled.</summary>
        private static Action<Form> Result(string length, string weight)
        {
            return Ok(f =>
            {
                List<TextBox> boxes = TextBoxes(f).ToList();
                boxes[0].Text = length;
                boxes[1].Text = weight;
            });
        }

        private static IEnumerable<TextBox> TextBoxes(Control control)
        {
            foreach (Control child in control.Controls)
            {
                if (child is TextBox)
                    yield return (TextBox)child;
                foreach (TextBox box in TextBoxes(child))
                    yield return box;
            }
        }

        /// <summary>Ends the roll (Enter) at this length, confirming the "saved" notice when one follows; returns the stored roll.</summary>
        private static OrderProductRollingInfo EndRoll(DefectEntryForm form, string length, string weight, bool notice = true)
        {
            string rollingDefectNo = Shown(form, "rollingDefectNoBox");
            At(form, length);
            Screen.Answer(Result(length, weight));
            if (notice)
                Screen.Answer(Confirm());
            Screen.Press(form, Keys.Enter);
            return new OrderProductRollingDao().GetOrderProductRolling(rollingDefectNo);
        }

        private static void AddRoll(string rollNo, string batchNo, string machineNo)
        {
            new OrderProductRollingDao().CreateOrderProductRolling(new OrderProductRollingInfo
            {
                RollingDefectNo = "R" + rollNo + batchNo + machineNo, OrderProductID = 7, OrderNumber = "SO-11", BatchNo = batchNo,
                RollNo = rollNo, MachineNo = machineNo, Status = 1, Synced = 0
            });
        }

        [Fact]
        public void Counter_SimulationAdvancesTheLengthWithItsSpeed_PauseStopsIt()
        {
            using (DefectEntryForm form = Screen.Open())
            {
                Wait(2300);
                string length = Shown(form, "totalWeightBox");
                Assert.InRange(decimal.Parse(length), 2M, 3M);
                Assert.Equal("60", Shown(form, "totalLengthBox"));

                Screen.Press(form, Keys.Pause);
                Wait(1200);
                Assert.Equal(length, Shown(form, "totalWeightBox"));
                Assert.Equal("0", Shown(form, "totalLengthBox"));
            }
        }

        [Fact]
        public void Counter_StandInFeedsTheSocketReceiver_TheRollCountsFromItsStart()
        {
            int port = 16231;
            StandInCounter counter = new StandInCounter(port, 10M, 100);
            counter.Start();
            Setting("ReceiveMethod", "3");
            Setting("SocketPort", port.ToString());
            try
            {
                using (DefectEntryForm form = Screen.Open())
                {
                    Wait(2500);
                    decimal length = decimal.Parse(Shown(form, "totalWeightBox"));
                    Assert.InRange(length, 10M, 30M);
                    Assert.NotEqual("0", Shown(form, "totalLengthBox"));

                    Screen.Get<Control>(form, "totalWeightBox").Text = "0";
                    typeof(DefectEntryForm).GetMethod("applyComData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                    Wait(2100);
                    Assert.InRange(decimal.Parse(Shown(form, "totalWeightBox")), 8M, 25M);
                }
            }
            finally
            {
                counter.Stop();
            }
        }

        [Fact]
        public void RollData_KeysKeepTheArgumentsAndFillTheSummary()
        {
            using (DefectEntryForm form = Screen.Open())
            {
                Screen.Answer(Input("148"), Input("4"), Input("21.5"), Input("1.5"), Input("0.5"), Input("120"), Choose("软"));
                foreach (Keys key in new[] { Keys.F5, Keys.F7, Keys.F6, Keys.F8, Keys.F9, Keys.F10, Keys.F2 })
                    Screen.Press(form, key);

                RollArgumentInfo argument = Screen.Get<RollArgumentInfo>(form, "rollArgument");
                Assert.Equal(new[] { "148", "4", "21.5", "1.5", "0.5", "120", "软" },
                    new[] { argument.Width, argument.Batch_Diff, argument.Roll_weight, argument.Filling, argument.BowedWeft, argument.OriginalLength, argument.Touch });
                Assert.StartsWith("打纬:软；", Shown(form, "summaryBox"));
                Assert.Contains("门幅:148厘米；批次:B2405；色号:藏青；", Shown(form, "summaryBox"));

                OrderProductRollingInfo roll = EndRoll(form, "130", string.Empty);
                Assert.Equal(new[] { "148", "4", "21.5", "120", "软" }, new[] { roll.Width, roll.Batch_Diff, roll.ExactWeight, roll.OriginalLength, roll.Touch });

                Screen.Answer(Choose("A"));
                Screen.Press(form, Keys.F1);
                Assert.Equal("A", Shown(form, "gradeLabel"));
                roll = new OrderProductRollingDao().GetOrderProductRolling(roll.RollingDefectNo);
                Assert.Equal("A", roll.FinishProductsGrade);
                Assert.Equal(0, roll.Synced);
                Assert.Empty(Screen.Unanswered);
            }
        }

        /// <summary>Answers one of the next roll's prompts (ProcessDefects) by its kind.</summary>
        private static Action<Form> PerRoll()
        {
            return Ok(f =>
            {
                if (f is KeyCaptureDialog)
                    ((KeyCaptureDialog)f).KeyText = "软";
                else if (f is CalculateWeightDialog)
                    ((CalculateWeightDialog)f).Weight = "20.5";
                else
                    ((DefectInputDialog)f).InputValue = f.Text == "Width" ? "150" : f.Text == "BatchDiff" ? "3" : "M1";
            });
        }

        [Fact]
        public void NextRoll_AsksForEachRollsData_TheScaleWeightKeptAsTyped()
        {
            Setting("IsImmediatelyNext", "6");
            object initConfig = typeof(XmlInitConfig).GetField("xmlHelper", Any).GetValue(null);
            MethodInfo update = initConfig.GetType().GetMethod("UpdateNode");
            update.Invoke(initConfig, new object[] { "CalculateWeight", "-170721196", string.Empty });
            try
            {
                using (DefectEntryForm form = Screen.Open())
                {
                    AddRoll("01", "B2405", "M1");
                    Screen.Answer(PerRoll(), PerRoll(), PerRoll(), PerRoll(), PerRoll());
                    Screen.Press(form, Keys.D4);

                    Assert.Equal(new[] { "-170714658", "BatchDiff", "CalculateWeight", "MachineNo", "Width" }, dialogs.OrderBy(d => d, StringComparer.Ordinal));
                    RollArgumentInfo argument = Screen.Get<RollArgumentInfo>(form, "rollArgument");
                    Assert.Equal(new[] { "软", "150", "3", "M1", "20.5" }, new[] { argument.Touch, argument.Width, argument.Batch_Diff, argument.MachineNo, argument.Roll_weight });
                    Assert.Contains("门幅:150厘米；", Shown(form, "summaryBox"));
                    Assert.Equal("02", Shown(form, "machineNoBox"));
                    Assert.Equal("20.5", EndRoll(form, "60", string.Empty).ExactWeight);
                }
            }
            finally
            {
                update.Invoke(initConfig, new object[] { "CalculateWeight", "0", string.Empty });
            }
        }

        [Fact]
        public void RollNumbers_BatchAndMachineGiveTheNextNumber()
        {
            using (DefectEntryForm form = Screen.Open())
            {
                Assert.Equal("01", Shown(form, "machineNoBox"));
                AddRoll("01", "B9", "M3");
                AddRoll("02", "B9", "M3");

                Screen.Answer(Input("B9"));
                Screen.Press(form, Keys.F4);
                Assert.Equal("B9", Shown(form, "batchTextBox"));
                Assert.Equal("03", Shown(form, "machineNoBox"));
                Assert.Equal("B9", Screen.Get<RollArgumentInfo>(form, "rollArgument").BatchNo_RollNo);

                Screen.Answer(Input("M4"));
                Screen.Press(form, Keys.F11);
                Assert.Equal("01", Screen.Get<string>(form, "lastRollNo"));
                Assert.Equal("M4", Screen.Get<RollArgumentInfo>(form, "rollArgument").MachineNo);
            }
        }

        [Fact]
        public void EndRoll_StoresTheRollAndItsDefects_ThenTheSavedNotice()
        {
            using (DefectEntryForm form = Screen.Open())
            {
                List<OrderProductRollingDefectInfo> defects = Screen.Get<List<OrderProductRollingDefectInfo>>(form, "defectItems");
                defects.Add(new OrderProductRollingDefectInfo { ID = 1, Defects = "破洞", Points = "4分", Position = "12", OrderId = 11, OrderProductId = 7 });
                defects.Add(new OrderProductRollingDefectInfo { ID = 2, Defects = "纬", Points = "边距", Position = "30", OrderId = 11, OrderProductId = 7 });
                string rollingDefectNo = Shown(form, "rollingDefectNoBox");

                OrderProductRollingInfo roll = EndRoll(form, "130.5", "22");

                Assert.Equal(new[] { "ConfirmEndRoll", "RollSaved" }, dialogs);
                Assert.Equal(new[] { "130.5", "22", "01", "B2405", "SO-11", "全棉府绸" },
                    new[] { roll.ExactLength, roll.ExactWeight, roll.RollNo, roll.BatchNo, roll.OrderNumber, roll.ProductName });
                Assert.Equal(1, roll.Status);
                Assert.Equal(0, roll.Synced);
                // the net length takes off what DeductionCriteria gives for each defect's points (4分-1)
                Assert.Equal("129.5", roll.NetLength);
                Assert.Equal(new[] { "破洞", "纬" }, new OrderProductRollingDefect().GetOrderProductRollingDefectByDefectNo(rollingDefectNo).Select(d => d.Defects));
                Assert.Equal(rollingDefectNo, Screen.Get<OrderProductRollingInfo>(form, "CurrentRolling").RollingDefectNo);

                // a second Enter saves nothing more: the roll is current
                dialogs.Clear();
                Screen.Answer(Result("140", string.Empty));
                Screen.Press(form, Keys.Enter);
                Assert.Equal(new[] { "ConfirmEndRoll" }, dialogs);
                Assert.Equal("130.5", new OrderProductRollingDao().GetOrderProductRolling(rollingDefectNo).ExactLength);
                Assert.Empty(Screen.Unanswered);
            }
        }

        [Fact]
        public void EndRoll_ConfirmOnlyKey_ThenTheSavedNoticeLeftOutWhenTheIgnoreListHoldsIt()
        {
            Setting("EnterIgnoreList", "-170714208");
            using (DefectEntryForm form = Screen.Open())
            {
                At(form, "50");
                Screen.Answer(Confirm(), Confirm());
                Screen.Press(form, Keys.D3);
                Assert.Equal(new[] { "ConfirmEndRoll", "RollSaved" }, dialogs);
                Assert.Null(new OrderProductRollingDao().GetOrderProductRolling(Shown(form, "rollingDefectNoBox")));

                dialogs.Clear();
                EndRoll(form, "50", string.Empty, false);
                Assert.Equal(new[] { "ConfirmEndRoll" }, dialogs);
                Assert.Empty(Screen.Unanswered);
            }
        }

        [Fact]
        public void NextRoll_StartsWithTheNextRollNumber_RestartAndReloadKeepIt()
        {
            Setting("IsImmediatelyNext", "unload");
            using (DefectEntryForm form = Screen.Open())
            {
                string first = Shown(form, "rollingDefectNoBox");
                EndRoll(form, "80", string.Empty);

                Screen.Press(form, Keys.D4);
                Assert.Equal("02", Shown(form, "machineNoBox"));
                // the new roll's arguments keep the batch and machine numbers
                RollArgumentInfo argument = Screen.Get<RollArgumentInfo>(form, "rollArgument");
                Assert.Equal(new[] { "B2405", "" }, new[] { argument.BatchNo_RollNo, argument.MachineNo });
                Assert.NotEqual(first, Shown(form, "rollingDefectNoBox"));
                Assert.Null(Screen.Get<OrderProductRollingInfo>(form, "CurrentRolling"));
                Assert.InRange(decimal.Parse(Shown(form, "totalWeightBox")), 0M, 1M);

                Screen.Get<List<OrderProductRollingDefectInfo>>(form, "defectItems").Add(new OrderProductRollingDefectInfo { Defects = "破洞", Points = "4分", Position = "3" });
                At(form, "12");
                Screen.Answer(Confirm());
                Screen.Press(form, Keys.D6);
                Assert.Empty(Screen.Get<List<OrderProductRollingDefectInfo>>(form, "defectItems"));
                Assert.Equal("0", Shown(form, "totalWeightBox"));
                Assert.True(Screen.Get<System.Windows.Forms.Timer>(form, "idleTimer").Enabled);

                Screen.Get<OrderProductsInfo>(form, "orderProduct").ProductName = "改过";
                Screen.Press(form, Keys.End);
                Assert.Equal("全棉府绸", Shown(form, "productNameBox"));
                Assert.Equal("02", Shown(form, "machineNoBox"));
            }
        }

        [Fact]
        public void GiveMeter_AddedOrSubtracted_AndTheDefectLengthsInLengthMode()
        {
            // -170720958 adds the order product's give meters, -170721196 subtracts them; in length mode (IsScoreOrLength
            // other than -170721196) the defects' length is taken off as well
            Setting("IsScoreOrLength", "-170721196");
            Setting("IsGiveMeter", "-170720958");
            using (DefectEntryForm form = Screen.Open())
            {
                Screen.Get<OrderProductsInfo>(form, "orderProduct").Loss = "2";
                Assert.Equal("102", EndRoll(form, "100", string.Empty).ExactLength);
            }
            Setting("IsGiveMeter", "-170721196");
            using (DefectEntryForm form = Screen.Open())
            {
                Screen.Get<OrderProductsInfo>(form, "orderProduct").Loss = "2";
                Assert.Equal("98", EndRoll(form, "100", string.Empty).ExactLength);
            }
            Setting("IsScoreOrLength", "1");
            using (DefectEntryForm form = Screen.Open())
            {
                Screen.Get<OrderProductsInfo>(form, "orderProduct").Loss = "2";
                Screen.Get<List<OrderProductRollingDefectInfo>>(form, "defectItems").Add(new OrderProductRollingDefectInfo { Defects = "破洞", Points = "", Position = "3", DefectLength = "1.5" });
                form.RebindDefectLengths(string.Empty, false);
                Assert.Equal("96.5", EndRoll(form, "100", string.Empty).ExactLength);
            }
        }

        [Fact]
        public void EndAndUpload_WarnsAboveTheWarningLength()
        {
            Setting("WarningLength", "100");
            using (DefectEntryForm form = Screen.Open())
            {
                At(form, "150");
                Screen.Answer(Result("150", string.Empty), Confirm());
                Screen.Press(form, Keys.D0);
                Assert.Equal(new[] { "ConfirmEndRoll", "LengthExceeded" }, dialogs);
                Assert.Equal("150", Screen.Get<OrderProductRollingInfo>(form, "CurrentRolling").ExactLength);
            }
            dialogs.Clear();
            using (DefectEntryForm form = Screen.Open())
            {
                At(form, "90");
                Screen.Answer(Result("90", string.Empty));
                Screen.Press(form, Keys.D0);
                Assert.Equal(new[] { "ConfirmEndRoll" }, dialogs);
                Assert.Empty(Screen.Unanswered);
            }
        }

        [Fact]
        public void RollNumbers_SupplementsFillTheFirstGap()
        {
            Setting("IsSupplements", "true");
            using (DefectEntryForm form = Screen.Open())
            {
                AddRoll("01", "B2405", "");
                AddRoll("02", "B2405", "");
                AddRoll("04", "B2405", "");
                Screen.Answer(Input("B2405"));
                Screen.Press(form, Keys.F4);
                Assert.Equal("03", Shown(form, "machineNoBox"));
            }
        }

        [Fact]
        public void Arguments_SkewAndBowAreClearedForTheNextRoll_WeightAndOriginalLengthToo()
        {
            Setting("IsImmediatelyNext", "6");
            using (DefectEntryForm form = Screen.Open())
            {
                Screen.Answer(Input("1.5"), Input("0.5"), Input("21"), Input("120"));
                foreach (Keys key in new[] { Keys.F8, Keys.F9, Keys.F6, Keys.F10 })
                    Screen.Press(form, key);
                Screen.Press(form, Keys.D4);

                RollArgumentInfo argument = Screen.Get<RollArgumentInfo>(form, "rollArgument");
                Assert.Equal(new[] { "", "" }, new[] { argument.Filling, argument.BowedWeft });
                Assert.Equal(new[] { "0.0", "0.0", "", "" }, new[] { Screen.Get<string>(form, "editedFilling"), Screen.Get<string>(form, "editedBowedWeft"),
                    Screen.Get<string>(form, "editedWeight"), Screen.Get<string>(form, "editedOriginalLength") });
            }
        }
    }
}
