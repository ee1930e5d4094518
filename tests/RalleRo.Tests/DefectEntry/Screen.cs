using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RalleRo.Core;
using RalleRo.Core.Bussiness;

namespace RalleRo.Tests.DefectEntry
{
    /// <summary>
    /// Drives the inspection screen as its operator does: opened by the program's start path on a new database holding
    /// one order, keys pressed through the form's key preview, the modal dialogs answered in turn.
    /// </summary>
    internal static class Screen
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static DefectEntryForm Open()
        {
            // answers an earlier test left unused would answer this screen's dialogs
            answers.Clear();
            Unanswered.Clear();
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RalleRo.mdb"));
            new Orders().CreateOrders(new OrdersInfo { OrderID = 11, OrderNumber = "SO-11", OrderDate = DateTime.Today, Status = 1, OrderStatus = 1, PrintTemplate = "" });
            new OrderProducts().CreateOrderProducts(new OrderProductsInfo { OrderProductID = 7, OrderID = 11, OrderNum = "SO-11", ProductNumber = "P-7", ProductName = "全棉府绸", Color = "藏青", BatchNo = "B2405", Unit = "米", Width = 150, WidthUnit = "厘米", Status = 1202, OrderDate = DateTime.Today });
            Program.Start();
            DefectEntryForm form = Program.OpenScreen(null);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Presses a key (with its modifiers) on the screen; the dialogs it opens are answered by <see cref="Answer"/>.</summary>
        public static void Press(DefectEntryForm form, Keys keyData)
        {
            typeof(Control).GetMethod("OnKeyDown", Any).Invoke(form, new object[] { new KeyEventArgs(keyData) });
            Application.DoEvents();
        }

        private static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        // a Windows Forms timer ticks only in the message loop of the thread that started it, and xunit may run the next
        // test on another thread
        [ThreadStatic]
        private static Timer timer;

        /// <summary>
        /// Answers the next dialogs that the screen opens, one action each in turn: the action fills the dialog and sets
        /// its DialogResult (or closes it). A dialog with no answer left is cancelled and recorded in <see cref="Unanswered"/>.
        /// </summary>
        public static void Answer(params Action<Form>[] actions)
        {
            foreach (Action<Form> action in actions)
                answers.Enqueue(action);
            if (timer != null) return;
            timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !(f is DefectEntryForm));
                if (dialog == null || dialog.Tag as string == "answered") return;
                dialog.Tag = "answered";
                if (answers.Count > 0)
                    answers.Dequeue()(dialog);
                else
                {
                    Unanswered.Add(dialog.GetType().Name);
                    dialog.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
        }

        public static readonly List<string> Unanswered = new List<string>();

        /// <summary>A field or property of the screen (or any object), by name.</summary>
        public static T Get<T>(object owner, string name)
        {
            Type type = owner.GetType();
            FieldInfo field = type.GetField(name, Any);
            return (T)(field != null ? field.GetValue(owner) : type.GetProperty(name, Any).GetValue(owner));
        }
    }
}
