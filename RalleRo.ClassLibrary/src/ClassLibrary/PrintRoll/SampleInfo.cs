/*
 * Holds the values for one printed roll label as string properties. Each property carries a
 * CodeName attribute with a Chinese caption and a System.ComponentModel Description attribute with
 * a short key. The key often differs from the property name: Product_Number is keyed "P_Number"
 * and Weight is keyed "KzWeight". Code that looks values up by key must therefore use the
 * Description text rather than the property name. Numbers, weights and dates are all plain
 * strings, so any units or formatting are already part of the text.
 */
using System.ComponentModel;

namespace RalleRo.ClassLibrary.PrintRoll
{
	/// <summary>
	/// 样本数据类
	/// </summary>
	public class SampleInfo
	{
		/// <summary>
		/// This property and QR_Code are the only ones whose CodeName caption is an empty string.
		/// </summary>
		[CodeName("")]
		[Description("CompanyNameImg")]
		public string CompanyNameImg { get; set; }

		[CodeName("")]
		[Description("QR_Code")]
		public string QR_Code { get; set; }

		[CodeName("产品编号")]
		[Description("P_Number")]
		public string Product_Number { get; set; }

		[CodeName("订单编号")]
		[Description("O_Number")]
		public string OrderNumber { get; set; }

		[CodeName("品名")]
		[Description("P_Name")]
		public string ProductName { get; set; }

		[CodeName("颜色")]
		[Description("C_Name")]
		public string ColorName { get; set; }

		[CodeName("缸号")]
		[Description("B_No")]
		public string BatchNo { get; set; }

		[CodeName("卷号")]
		[Description("R_No")]
		public string RollNo { get; set; }

		[CodeName("门幅")]
		[Description("Width_1")]
		public string Width_1 { get; set; }

		/// <summary>
		/// Length_1 holds the length with its unit. Length_NU holds the same length without a unit.
		/// Note that its Description key is "Length_Nu", which differs in case from the property
		/// name.
		/// </summary>
		[CodeName("长度-带单位")]
		[Description("Length_1")]
		public string Length_1 { get; set; }

		[CodeName("长度-不带单位")]
		[Description("Length_Nu")]
		public string Length_NU { get; set; }

		
		/// <summary>
		/// The caption reads gram weight, but the key is "KzWeight" rather than "Weight".
		/// </summary>
		[CodeName("克重")]
		[Description("KzWeight")]
		public string Weight { get; set; }
		[CodeName("净重")]
		[Description("NetWeight")]
		public string NetWeight { get; set; }
		[CodeName("毛重")]
		[Description("GrossWeight")]
		public string GrossWeight { get; set; }

		[CodeName("手感")]
		[Description("Touch")]
		public string Touch { get; set; }

		[CodeName("成品等级")]
		[Description("ProductGrade")]
		public string FinishProductsGrade { get; set; }

		[CodeName("缸差等级")]
		[Description("BatchDiff")]
		public string BatchDiff { get; set; }

		/// <summary>
		/// The key is "TotalPenalties", not the property name.
		/// </summary>
		[CodeName("总扣分")]
		[Description("TotalPenalties")]
		public string TotalAssignedPoints { get; set; }

		/// <summary>
		/// The caption is a per-hundred-yard score, while the key is "A_W_E_Roll".
		/// </summary>
		[CodeName("百码评分")]
		[Description("A_W_E_Roll")]
		public string AverageWeightEachRoll { get; set; }

		[CodeName("纬斜")]
		[Description("Skew")]
		public string Skew { get; set; }

		[CodeName("验布人")]
		[Description("P_People")]
		public string P_People { get; set; }

		[CodeName("验布时间")]
		[Description("P_Date")]
		public string P_Date { get; set; }

		[CodeName("客户")]
		[Description("Customer")]
		public string Customer { get; set; }

		[CodeName("订单日期")]
		[Description("OrderDate")]
		public string OrderDate { get; set; }

		[CodeName("备注")]
		[Description("O_Remark")]
		public string Remark { get; set; }

		[CodeName("收货人")]
		[Description("ConSignee")]
		public string ConSignee { get; set; }

		[CodeName("订单类型")]
		[Description("OrderType")]
		public string OrderType { get; set; }

		[CodeName("产品数量")]
		[Description("ProductCount")]
		public string ProductCount { get; set; }

		[CodeName("价格")]
		[Description("Price")]
		public string Price { get; set; }

		[CodeName("规格")]
		[Description("Specifications")]
		public string Specifications { get; set; }

		[CodeName("成份")]
		[Description("Contents")]
		public string Contents { get; set; }

		[CodeName("接匹位置")]
		[Description("PositionJoint")]
		public string PositionJoint { get; set; }

		/// <summary>
		/// This is the text description that accompanies PositionJoint, and its key is
		/// "Position_Desc".
		/// </summary>
		[CodeName("接匹位置描述")]
		[Description("Position_Desc")]
		public string PositionJointStr { get; set; }

		[CodeName("机号")]
		[Description("MachineNo")]
		public string MachineNo { get; set; }

		[CodeName("车间")]
		[Description("WorkShop")]
		public string WorkShop { get; set; }

		[CodeName("产品中的备注")]
		[Description("P_Remark")]
		public string PRemark { get; set; }

		/// <summary>
		/// 疵点长度、疵点米数、扣除米数
		/// </summary>
		[CodeName("疵点长度、疵点米数、扣除米数")]
		[Description("L_Loss")]
		public string Loss { get; set; }

		/// <summary>
		/// 疵点长度、疵点米数、扣除米数
		/// </summary>
		[CodeName("疵点长度、疵点米数、扣除米数 带+号")]
		[Description("J_Loss")]
		public string JLoss { get; set; }

		/// <summary>
		/// This is the unitless form of the defect length, alongside Loss and the plus-signed
		/// JLoss.
		/// </summary>
		[CodeName("疵点长度 不带单位")]
		[Description("JNu_Loss")]
		public string JLoss_UN { get; set; }

		[CodeName("净长度")]
		[Description("NetLength")]
		public string NetLength { get; set; }
		/// <summary>
		/// This is the unitless counterpart of NetLength.
		/// </summary>
		[CodeName("净长度 不带单位")]
		[Description("NetNu_Length")]
		public string NetLength_NU { get; set; }

		[CodeName("款号")]
		[Description("S_StyleNo")]
		public string StyleNo { get; set; }
		
		[CodeName("批号")]
		[Description("L_LotNo")]
		public string LotNo { get; set; }
		/// <summary>
		/// According to its caption, this holds length, gifted metres and unit combined in a single
		/// string.
		/// </summary>
		[CodeName("长度+赠送米数+单位")]
		[Description("Length_G")]
		public string Length_G { get; set; }

		/// <summary>
		/// 疵点信息数据
		/// </summary>
		[CodeName("疵点信息数据")]
		[Description("DefectData")]
		public string DefectData { get; set; }

		/// <summary>
		/// 百码疵点率
		/// </summary>
		[CodeName("百码疵点率")]
		[Description("DefectPrecent")]
		public string DefectPrecent { get; set; }


		/// <summary>
		/// 标签长度
		/// </summary>
		[CodeName("标签长度")]
		[Description("BuyMLength")]
		public string BuyMLength { get; set; }

	}
}
