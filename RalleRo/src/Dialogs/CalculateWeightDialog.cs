using System;
using RalleRo.ClassLibrary.ComUtils;

namespace RalleRo
{
    /// <summary>
    /// 称重（秤的读数填入输入框，可改），或输入割距经手人
    /// </summary>
    public class CalculateWeightDialog : DialogBase
    {
        private readonly Flag flag;
        private readonly System.Windows.Forms.TextBox valueBox;

        public CalculateWeightDialog(Flag flag) : base(flag.ToString())
        {
            this.flag = flag;
            valueBox = AddBox(string.Empty);
            AddButtons();
            if (flag == Flag.CalculateWeight)
            {
                // 秤由 ComFactory 按 WeightComKey 选，对话框关闭时关闭
                IWeightComCls scale = ComFactory.GetWeightCom();
                scale.threadWeightEvent += (sender, e) => BeginInvoke(new Action(() => valueBox.Text = ((WeightModel)sender).data));
                scale.linkInit();
                scale.linkCom();
                FormClosed += delegate { scale.linkComClose(); };
            }
        }

        public string Weight { get; set; }

        public string inputUserName { get; set; }

        protected override void Accept()
        {
            if (flag == Flag.DefectUserFlag)
                inputUserName = valueBox.Text;
            else
                Weight = valueBox.Text;
        }
    }
}
