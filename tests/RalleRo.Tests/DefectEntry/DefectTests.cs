using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ConfigControl;
using RalleRo.Config;
using RalleRo.Core;
using RalleRo.Core.Bussiness.Bussiness;
using Xunit;

namespace RalleRo.Tests.DefectEntry
{
    /// <summary>
    /// Recording, editing and deleting defects by hotkey on the inspection screen, with the keys of a new
    /// database (A 割距, B 割边, C 纬破, F 破洞, Shift+B 左割边; F3 three lengths, D1 edit, D2 delete, F12 notes, arrows).
    /// </summary>
    public class DefectTests : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;

        /// <summary>Sets a setting for this test only (the settings are cached after their first read).</summary>
        private static void Setting(string name, string value)
        {
            if (name == "IsScoreOrLength")
                typeof(CommonConfig).GetField("_IsScoreOrLength", Any).SetValue(null, value);
            else
                ((Dictionary<string, string>)typeof(CommonConfig).GetField("CacheDictionary", Any).GetValue(null))[name] = value;
        }

        public void Dispose()
        {
            typeof(CommonConfig).GetField("_IsScoreOrLength", Any).SetValue(null, string.Empty);
            var cache = (Dictionary<string, string>)typeof(CommonConfig).GetField("CacheDictionary", Any).GetValue(null);
            cache.Remove("IsSplitDefect");
            cache.Remove("Formula100CodeScore");
            ApplicationUtils.IsPopupDefect = false;
        }

        /// <summary>The roll stands at this length: the counter shows it and the idle timer no longer moves it.</summary>
        private static void At(DefectEntryForm form, string length)
        {
            Screen.Get<Timer>(form, "idleTimer").Enabled = false;
            Text(form, "totalWeightBox").Text = length;
        }

        private static Control Text(DefectEntryForm form, string name)
        {
            return Screen.Get<Control>(form, name);
        }

        private static List<OrderProductRollingDefectInfo> Defects(DefectEntryForm form)
        {
            return Screen.Get<List<OrderProductRollingDefectInfo>>(form, "defectItems");
        }

        private static GDIRollParent RollMap(DefectEntryForm form)
        {
            return Screen.Get<GDIRollParent>(form, "rollView");
        }

        private static Action<Form> Ok<T>(Action<T> fill) where T : Form
        {
            return f => { fill((T)f); f.DialogResult = DialogResult.OK; };
        }

        private static Action<Form> Length(string length)
        {
            return Ok<KeyCaptureDialog>(d => d.curlyDistance = length);
        }

        /// <summary>Presses F (破洞) and gives its length, as the default scoring mode asks.</summary>
        private static void RecordHole(DefectEntryForm form, string at, string length)
        {
            At(form, at);
            Screen.Answer(Length(length));
            Screen.Press(form, Keys.F);
        }

        [Fact]
        public void Record_DefectAtTheCurrentLength_InGridTotalsAndRollMap()
        {
            using (DefectEntryForm form = Screen.Open())
            {
                RecordHole(form, "120.5", "2.5");

                OrderProductRollingDefectInfo defect = Defects(form).Single();
                Assert.Equal("破洞", defect.Defects);
                Assert.Equal("120.5", defect.Position);
                Assert.Equal("2.5", defect.DefectLength);
                Assert.Equal(1, Screen.Get<DataGridView>(form, "defectGrid").RowCount);
                Assert.Equal("2.5", Text(form, "totalDefectBox").Text);
                DefectData drawn = RollMap(form)._DefectDataList.Values.Single().Single();
                Assert.Equal(120.5, drawn.StartPostion);
                Assert.Equal(2.5, drawn.Lenght);
                Assert.Equal(120.5, RollMap(form).SelectPosition);
            }
        }

        [Fact]
        public void Record_CutWithItsHandler_AndTheEdgeDefects()
        {
            ApplicationUtils.IsPopupDefect = true;
            using (DefectEntryForm form = Screen.Open())
            {
                At(form, "30");
                Screen.Answer(Ok<CalculateWeightDialog>(d => d.inputUserName = "张三"));
                Screen.Press(form, Keys.A);
                Screen.Press(form, Keys.C);

                Assert.Equal(new[] { "割距 经手人：张三；", "纬" }, Defects(form).Select(d => d.Defects));
                Assert.Equal(new[] { "割距", "30" }, Defects(form).Select(d => d.Position));
                Assert.Equal("破距", Defects(form)[1].Points);
                Assert.Equal(new[] { 0.0, 30.0 }, RollMap(form)._DefectDataList.Values.Single().Select(d => d.StartPostion));
            }
        }

        [Fact]
        public void ThreeLengths_EachNoMoreThanTheCurrentLength()
        {
            using (DefectEntryForm form = Screen.Open())
            {
                At(form, "120.5");
                Screen.Answer(Ok<DefectInputDialog>(d => d.InputValue = "30"), Ok<DefectInputDialog>(d => d.InputValue = "121"),
                    Ok<DefectInputDialog>(d => d.InputValue = "60"), Ok<DefectInputDialog>(d => d.InputValue = "118"),
                    Ok<DefectInputDialog>(d => d.InputValue = "119"));
                for (int i = 0; i < 5; i++)
                    Screen.Press(form, Keys.F3);

                Assert.Equal("30", Text(form, "firstLengthBox").Text);
                Assert.Equal("60", Text(form, "pieceCountBox").Text);
                Assert.Equal("118", Text(form, "rollNoBox").Text);
                Assert.Equal(new[] { "30", "60", "118" }, Defects(form).Select(d => d.Position));
            }
        }

        [Fact]
        public void EditAndDelete_TheGridsCurrentDefect()
        {
            using (DefectEntryForm form = Screen.Open())
            {
                RecordHole(form, "10", "1");
                RecordHole(form, "20", "2");
                RecordHole(form, "30", "3");
                DataGridView grid = Screen.Get<DataGridView>(form, "defectGrid");
                grid.CurrentCell = grid.Rows[1].Cells[0];

                Screen.Answer(Ok<DefectInputDialog>(d => d.InputValue = "4.5"));
                Screen.Press(form, Keys.D1);
                Assert.Equal("4.5", Defects(form)[1].DefectLength);
                Assert.Equal("8.5", Text(form, "totalDefectBox").Text);
                Assert.Equal(4.5, RollMap(form)._DefectDataList.Values.Single()[1].Lenght);

                grid.Focus();
                Screen.Answer(f => f.DialogResult = DialogResult.OK);
                Screen.Press(form, Keys.D2);
                Assert.Equal(new[] { "10", "30" }, Defects(form).Select(d => d.Position));
                Assert.Equal(new[] { 1, 2 }, Defects(form).Select(d => d.ID));
                Assert.Equal("4.0", Text(form, "totalDefectBox").Text);
                Assert.Equal(new[] { 10.0, 30.0 }, RollMap(form)._DefectDataList.Values.Single().Select(d => d.StartPostion));
                Assert.Equal("0", Text(form, "gradeLabel").Text);
            }
        }

        [Fact]
        public void Delete_CancelledKeepsTheDefect()
        {
            using (DefectEntryForm form = Screen.Open())
            {
                RecordHole(form, "10", "1");
                Screen.Answer(f => f.DialogResult = DialogResult.Cancel);
                Screen.Press(form, Keys.D2);
                Assert.Single(Defects(form));
            }
        }

        [Fact]
        public void Notes_MergedIntoTheSummary()
        {
            using (DefectEntryForm form = Screen.Open())
            {
                Screen.Answer(Ok<NoteDefectDialog>(d => d.NoteResult = new NoteDefectMes("油污", string.Empty, "头色差", string.Empty)),
                    Ok<NoteDefectDialog>(d => d.NoteResult = new NoteDefectMes("破边", string.Empty, string.Empty, string.Empty)),
                    Ok<NoteDefectDialog>(d => d.NoteResult = new NoteDefectMes("油污", string.Empty, string.Empty, string.Empty)));
                for (int i = 0; i < 3; i++)
                    Screen.Press(form, Keys.F12);

                string summary = Text(form, "summaryBox").Text;
                Assert.Contains("头疵:头色差；", summary);
                Assert.Contains("注意:油污-170714337破边；", summary);
            }
        }

        [Fact]
        public void GridArrows_MoveTheRollMapMarkerToTheSelectedDefect()
        {
            using (DefectEntryForm form = Screen.Open())
            {
                RecordHole(form, "10", "1");
                RecordHole(form, "20", "1");
                DataGridView grid = Screen.Get<DataGridView>(form, "defectGrid");
                Assert.Equal(20.0, RollMap(form).SelectPosition);

                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(Keys.Up) });
                Application.DoEvents();

                Assert.Equal(0, grid.CurrentRow.Index);
                Assert.Equal(10.0, RollMap(form).SelectPosition);
            }
        }

        [Fact]
        public void PassThroughKeys_ReachTheFocusedControl_OtherKeysAreSwallowed()
        {
            using (DefectEntryForm form = Screen.Open())
            {
                MethodInfo onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (Keys key in new[] { Keys.Up, Keys.Down, Keys.Prior, Keys.Next })
                {
                    KeyEventArgs e = new KeyEventArgs(key);
                    onKeyDown.Invoke(form, new object[] { e });
                    Assert.False(e.SuppressKeyPress, key.ToString());
                }
                KeyEventArgs other = new KeyEventArgs(Keys.Z);
                onKeyDown.Invoke(form, new object[] { other });
                Assert.True(other.SuppressKeyPress);
            }
        }

        [Fact]
        public void KeyCheck_FollowsTheScreensState()
        {
            using (DefectEntryForm form = Screen.Open())
            {
                new OrderDefectLimitItem().DeleteOrderDefectLimitItem(107);   // F (破洞) no longer allowed when idle
                new OrderDefectLimitItem().DeleteOrderDefectLimitItem(407);   // nor while rolling in continuous production
                At(form, "10");
                Screen.Press(form, Keys.F);
                Assert.Empty(Defects(form));

                form.CurrentRolling = new OrderProductRollingInfo();
                RecordHole(form, "20", "1");
                Assert.Single(Defects(form));

                form.CurrentStatus = OrderStatus.Continuous;
                Screen.Press(form, Keys.F);
                Assert.Single(Defects(form));
                Assert.Empty(Screen.Unanswered);
            }
        }

        [Fact]
        public void ShiftLookup_TheSameKeyGivesAnotherDefect()
        {
            using (DefectEntryForm form = Screen.Open())
            {
                At(form, "40");
                Screen.Press(form, Keys.B);
                Screen.Press(form, Keys.B | Keys.Shift);
                Screen.Press(form, Keys.ShiftKey | Keys.Shift);

                Assert.Equal(new[] { "割", "左割" }, Defects(form).Select(d => d.Defects));
                Assert.Equal(new[] { "边距", "边距" }, Defects(form).Select(d => d.Points));
            }
        }

        [Fact]
        public void SplitDefects_OneRecordPerWholeUnit()
        {
            Setting("IsSplitDefect", "1");
            using (DefectEntryForm form = Screen.Open())
            {
                RecordHole(form, "10", "3.5");
                RecordHole(form, "20", "1.5");

                Assert.Equal(new[] { "10", "11", "12", "20" }, Defects(form).Select(d => d.Position));
                Assert.Equal(new[] { "1", "1", "1.5", "1.5" }, Defects(form).Select(d => d.DefectLength));
                Assert.Equal(4, RollMap(form)._DefectDataList.Values.Single().Count);
                Assert.Equal("5.0", Text(form, "totalDefectBox").Text);
            }
        }

        [Fact]
        public void PointsMode_TotalsPointsAndNoLengths_EdgeDefectsCountNothing()
        {
            Setting("IsScoreOrLength", "rolling_state");
            using (DefectEntryForm form = Screen.Open())
            {
                At(form, "10");
                Screen.Answer(Ok<KeyCaptureDialog>(d => d.curlyDistance = "3分"), Ok<KeyCaptureDialog>(d => d.curlyDistance = "4分"));
                Screen.Press(form, Keys.F);
                Screen.Press(form, Keys.C);
                Screen.Press(form, Keys.F);

                Assert.Equal(new[] { "3分", "破距", "4分" }, Defects(form).Select(d => d.Points));
                Assert.All(Defects(form), d => Assert.Equal(string.Empty, d.DefectLength));
                Assert.Equal("7", Text(form, "totalDefectBox").Text);
            }
        }

        [Fact]
        public void Grade_HundredYardScoreByTheFormula_ElseTheTotalPoints()
        {
            Setting("IsScoreOrLength", "rolling_state");
            using (DefectEntryForm form = Screen.Open())
            {
                At(form, "100");
                Screen.Answer(Ok<KeyCaptureDialog>(d => d.curlyDistance = "3分"), Ok<KeyCaptureDialog>(d => d.curlyDistance = "4分"), Ok<KeyCaptureDialog>(d => d.curlyDistance = "2分"));
                Screen.Press(form, Keys.F);
                Screen.Press(form, Keys.F);
                Screen.Press(form, Keys.F);
                DataGridView grid = Screen.Get<DataGridView>(form, "defectGrid");

                grid.CurrentCell = grid.Rows[2].Cells[0];
                Screen.Answer(f => f.DialogResult = DialogResult.OK);
                Screen.Press(form, Keys.D2);
                Assert.Equal("7", Text(form, "gradeLabel").Text);

                Setting("Formula100CodeScore", "P*3600/(L*1.0936*W)");
                grid.CurrentCell = grid.Rows[1].Cells[0];
                grid.Focus();
                Screen.Answer(f => f.DialogResult = DialogResult.OK);
                Screen.Press(form, Keys.D2);
                // 3 points over 100 m (109.36 yd) of 150 cm (59.06 in) cloth
                Assert.Equal(Math.Round(3 * 3600 / (100 * 1.0936 * (150 / 2.54)), 2).ToString(), Text(form, "gradeLabel").Text);
            }
        }

        [Fact]
        public void ParseRollLength_DropsChineseAndDashes()
        {
            using (DefectEntryForm form = Screen.Open())
            {
                Assert.Equal(12M, form.ParseRollLength("第12卷"));
                Assert.Equal(12M, form.ParseRollLength("1-2"));
            }
        }
    }
}
