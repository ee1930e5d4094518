/*
 * Shows one configuration entry as a small card with a name, value and remark, and reports save,
 * delete and close clicks to its owner through events that carry the card itself. The
 * parameterless constructor makes a new, editable entry; the other constructors make an existing
 * one. Constructors only fill backing fields, and the Load handler copies them into the child
 * controls, so FileName and Index should be set before the card is shown. The background marks
 * edit state: the lighter blue after loading or saving an existing entry, the darker blue after a
 * user edit or for a new entry. LoadType sets the colour of the dot in the lower-left corner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ConfigControl
{
    public partial class ConfigToolControl : UserControl
    {
        /// <summary>
        /// Raised by the close button, which only new entries show; the handler gets true and the
        /// card.
        /// </summary>
        public delegate void CloseDelegate(bool value, ConfigToolControl Control);
        public event CloseDelegate CloseEvent;

        /// <summary>
        /// Raised before the card recolours itself and updates LoadType, so a handler reading
        /// LoadType sees the value from before the save.
        /// </summary>
        public delegate void SaveDelegate(bool value, ConfigToolControl Control);
        public event SaveDelegate SaveEvent;

        /// <summary>
        /// Raised by the delete button, which the TXT layout hides.
        /// </summary>
        public delegate void DeleteDelegate(bool value, ConfigToolControl Control);
        public event DeleteDelegate DeleteEvent;

        /// <summary>
        /// Picks the layout Load builds; the FileName setter overwrites it, and XML is used when
        /// FileName is never set.
        /// </summary>
        public FileType fileType = FileType.XML;//文件类型
        /// <summary>
        /// True for a card made by the parameterless constructor; decides whether the name is an
        /// editable text box or a fixed label.
        /// </summary>
        public bool isCreat = false; //是否创建配置
        public bool isClose = false;//是否关闭
        public bool isSave = false;//是否保存
        public bool isDelete = false;//是否删除
        public string FileUrl = "";//文件地址
        /// <summary>
        /// Status code behind the corner dot; writing this field directly skips the recolouring
        /// that the LoadType property does.
        /// </summary>
        public int loadType = 0;//加载类型

        /// <summary>
        /// Replaced on every hover over the dot that has operation text, by labelConn_MouseEnter.
        /// </summary>
        private ToolTip m_ToolTip = new ToolTip();

        /// <summary>
        /// Setting it recolours the dot at once, which button1_Click relies on to show the new
        /// status after a save.
        /// </summary>
        public int LoadType
        {
            get { return loadType; }
            set
            {
                loadType = value;
                setColor();
            }
        }

        /// <summary>
        /// One-shot flag: a programmatic write clears it so the TextChanged it raises does not
        /// recolour the card; the handler sets it back to true, and so does the write itself, for
        /// the same text raises no TextChanged.
        /// </summary>
        private bool userChange = true;//用户是否手动改的配置项

        private String _FileName = "";
        //文件名说明
        public String FileName
        {
            get { return _FileName; }
            set
            {
                _FileName = value;
                // The text between the first and second dot decides the type, case-insensitively:
                // "app.xml" gives XML, "app.TXT" gives TXT, and "app.config.xml" gives CONFIG and
                // so None. A name needs at least one dot.
                switch (_FileName.Split('.')[1].ToUpper())
                {
                    case "XML":
                        fileType = FileType.XML;
                        break;
                    case "TXT":
                        fileType = FileType.TXT;
                        break;
                    default:
                        fileType = FileType.None;
                        break;
                }
            }
        }

        private int _Index = 0;
        //序号
        public Int32 Index
        {
            get { return _Index; }
            set
            {
                // The label is only written on a change; Load writes it again anyway, which
                // replaces the designer's placeholder text when Index stays 0.
                if (_Index != value)
                {
                    _Index = value;
                    lblIndex.Text = _Index.ToString();
                }
            }
        }
        private String _varName = String.Empty;
        //变量名
        public String varName
        {
            get
            {
                // An existing entry reads its name from the label that Load filled, so before Load
                // this returns the label's designer text, and the setter below, which writes only
                // the text box, does not change what it returns.
                if (isCreat == false)
                {
                    return lvarName.Text;
                }
                else
                {
                    return tvarName.Text;
                }
            }
            set
            {
                _varName = value;
                // Keeps the TextChanged handler from darkening the background for this
                // programmatic write.
                userChange = false;
                tvarName.Text = _varName;
                userChange = true;

            }
        }

        private String _varValue = String.Empty;
        //变量值
        public String varValue
        {
            // Reads the live text box, so it includes unsaved user edits; the backing field keeps
            // only the last programmatic value.
            get { return tvarValue.Text; }
            set
            {
                _varValue = value;
                userChange = false;
                tvarValue.Text = _varValue;
                userChange = true;

            }
        }

        private String _Remark = String.Empty;
        //变量说明
        public String Remark
        {
            get { return rRemark.Text; }
            set
            {
                _Remark = value;
                userChange = false;
                rRemark.Text = _Remark;
                userChange = true;
            }
        }

        private String _OperationDesc = String.Empty;
        //操作描述
        public String OperationDesc
        {
            // Text shown in the tooltip over the corner dot; an empty string turns that tooltip
            // off.
            get { return _OperationDesc; }
            set
            {
                _OperationDesc = value;
            }
        }

        private String _AppRemark = String.Empty;
        //初始说明
        public String AppRemark
        {
            // Remark as given to the five-argument constructor; kept apart from Remark, which
            // follows the rich text box.
            get { return _AppRemark; }
            set
            {
                _AppRemark = value;
            }
        }

        /// <summary>
        /// Value as given to the five-argument constructor; button1_Click compares against it, and
        /// the tooltip title shows it.
        /// </summary>
        private String _AppvarValue = String.Empty;
        //初始值
        public String AppvarValue
        {
            get { return _AppvarValue; }
            set
            {
                _AppvarValue = value;
            }
        }

        /// <summary>
        /// 新增变量
        /// </summary>
        public ConfigToolControl()
        {
            InitializeComponent();
            // Load then shows an editable name box and the close button.
            this.isCreat = true;
        }
        /// <summary>
        /// 显示已有配置
        /// </summary>
        /// <param name="T_varName"></param>
        /// <param name="T_varValue"></param>
        /// <param name="T_Remark"></param>
        public ConfigToolControl(String T_varName, String T_varValue, String T_Remark)
        {
            InitializeComponent();
            // Only the backing fields are filled; Load copies them into the controls, and the dot
            // stays transparent because loadType is 0.
            this._varName = T_varName;
            this._varValue = T_varValue;
            this._Remark = T_Remark;
            this.isCreat = false;
        }


        public ConfigToolControl(String T_varName, String T_varValue, String T_Remark, String T_OperationDesc, int LoadType)
        {
            InitializeComponent();
            this._varName = T_varName;
            this._varValue = T_varValue;
            this._Remark = T_Remark;
            this._OperationDesc = T_OperationDesc;
            // Keeps the starting remark and value so that later saves can tell whether the value
            // has moved away from them.
            this._AppRemark = _Remark;
            this._AppvarValue = _varValue;
            this.isCreat = false;
            // The field, not the property, is set: the dot is coloured later, when Load calls
            // setColor.
            this.loadType = LoadType;
        }

        /// <summary>
        /// 加载窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfigToolControl_Load(object sender, EventArgs e)
        {
            // A None file type matches neither branch, so the card keeps its designer layout and
            // values.
            if (fileType == FileType.XML)
            {
                lblIndex.Text = this.Index.ToString();
                // These writes can raise TextChanged with userChange true and darken the
                // background, so each branch sets BackColor only after them.
                tvarValue.Text = this._varValue;
                rRemark.Text = this._Remark;
                label1.Text = FileName;
                if (isCreat == false)
                {
                    tvarName.Visible = false;
                    lvarName.Visible = true;
                    lvarName.Text = this._varName;
                    button2.Visible = false;
                    this.BackColor = Color.FromArgb(134, 176, 193);
                    setColor();
                }
                else
                {
                    tvarName.Visible = true;
                    lvarName.Visible = false;
                    tvarName.Text = this._varName;
                    button2.Visible = true;
                    this.BackColor = Color.FromArgb(62, 122, 149);
                    // A new entry has no status, so the dot is hidden whatever loadType holds.
                    labelConn.ForeColor = System.Drawing.Color.Transparent;
                }
            }
            else if (fileType == FileType.TXT)
            {
                lblIndex.Text = this.Index.ToString();
                label1.Text = FileName;
                tvarValue.Visible = false;
                tvarName.Visible = false;
                lvarName.Visible = false;
                rRemark.Text = this._Remark;
                // Grows the remark box to start at the name row: with the designer layout, 83 - 29
                // + 99 gives 153, and moving Top to 29 keeps its bottom at 182. Height must be
                // computed first, as it reads the old Top.
                rRemark.Height = rRemark.Top - tvarName.Top + rRemark.Height;
                rRemark.Top = 29;
                rRemark.Left = 3;
                button3.Visible = false;
                // The save button takes the place of the hidden delete button.
                button1.Left = button3.Left;
                this.BackColor = Color.FromArgb(134, 176, 193);
            }
        }

        /// <summary>
        /// 设置控件颜色
        /// </summary>
        private void setColor()
        {
            // Codes 1 to 4 give YellowGreen, Blue, Green and Red; any other value hides the dot.
            if (this.loadType == 1)
            {
                labelConn.ForeColor = System.Drawing.Color.YellowGreen;
            }
            else if (this.loadType == 2)
            {
                labelConn.ForeColor = System.Drawing.Color.Blue;
            }
            else if (this.loadType == 3)
            {
                labelConn.ForeColor = System.Drawing.Color.Green;
            }
            else if (this.loadType == 4)
            {
                labelConn.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                labelConn.ForeColor = System.Drawing.Color.Transparent;
            }
        }
        /// <summary>
        /// 关闭窗体事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            this.isClose = true;
            CloseEvent(this.isClose, this);
        }
        /// <summary>
        /// 保存配置事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // The handler runs first; the card then takes the saved background whatever the
            // handler did.
            this.isSave = true;
            SaveEvent(this.isSave, this);
            this.BackColor = Color.FromArgb(134, 176, 193);
            // Only codes 1 to 3 are re-rated; 4 and any other code keep their colour. Trimmed
            // values are compared, so with an initial value "10", a text of " 10 " sets 3 (Green)
            // and "12" sets 2 (Blue).
            if (this.loadType == 1 || this.loadType == 2 || this.loadType == 3)
            {
                if (_AppvarValue.Trim() != tvarValue.Text.Trim())
                {
                    this.LoadType = 2;
                }
                else
                {
                    this.LoadType = 3;
                }
            }
        }
        /// <summary>
        /// 关闭按钮鼠标进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_MouseEnter(object sender, EventArgs e)
        {
            button2.ForeColor = Color.FromArgb(52, 52, 52);
        }
        /// <summary>
        /// 关闭按钮鼠标离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_MouseLeave(object sender, EventArgs e)
        {
            // Sets white, not the designer's starting colour for the glyph.
            button2.ForeColor = Color.White;
        }
        /// <summary>
        /// 文本改变触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvarName_TextChanged(object sender, EventArgs e)
        {
            // Shared by the name, value and remark boxes: a user edit darkens the card to show
            // unsaved changes.
            if (userChange == true)
            {
                this.BackColor = Color.FromArgb(62, 122, 149);
            }
            userChange = true;
        }
        /// <summary>
        /// 删除事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button3_Click(object sender, EventArgs e)
        {
            this.isDelete = true;
            DeleteEvent(this.isDelete, this);
        }

        private void labelConn_MouseEnter(object sender, EventArgs e)
        {
            // Nothing is shown when there is no operation text.
            if (_OperationDesc != "")
            {
                // The previous tooltip is disposed before a fresh one is shown, so each hover
                // starts from a new instance.
                m_ToolTip.Dispose();
                m_ToolTip = new System.Windows.Forms.ToolTip();

                m_ToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
                m_ToolTip.ShowAlways = true;
                m_ToolTip.ToolTipTitle = "配置功能说明(默认值：" + _AppvarValue + ")";
                m_ToolTip.Show(_OperationDesc, this.labelConn);
            }
        }
    }
}
