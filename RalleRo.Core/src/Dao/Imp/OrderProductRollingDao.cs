/*
 * Reads and writes roll records in the order_product_rolling table through OleDb, sending every
 * command through the inherited OleDbHelp helpers. Writes are parameterized statements that stamp
 * LAST_CHANGED with now(), and several of them reset SYNCED to 0. A later
 * SearchOrderProductRolling with Synced 0 then picks those rows up, and
 * UpdateOrderProductRollingSync sets them back to 1. Deletion is a soft status of -1 on the roll
 * and its defect rows, not a row removal. Reads map each row through one shared mapper, and the
 * next roll number for a label comes either from the current maximum or from the first gap in the
 * used numbers.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using RalleRo;
using RalleRo.Core;
using RalleRo.Core.Domain;
using RalleRo.Core.Dao;
using RalleRo.Core.Search;
using System.Data.OleDb;
using System.Windows.Forms;

using System.Linq;
namespace RalleRo.Core.Dao.Imp
{
   /// <summary>
   /// Data access for roll records. Each method builds its own SQL and parameter array and hands
   /// them to the OleDbHelp base helpers, calling them through the type name for readers and
   /// scalars.
   /// </summary>
   public   class OrderProductRollingDao : OleDbHelp
    {
        /// <summary>
        /// Logger for failures that some read methods catch instead of rethrowing.
        /// </summary>
        static readonly log4net.ILog log = log4net.LogManager.GetLogger("OrderProductRollingDao");

        /// <summary>
        /// Inserts one roll and returns the value ExecuteNonQuery gives for the insert. INSERT_TIME
        /// and LAST_CHANGED come from the database clock via now(), not from info.
        /// </summary>
        public int CreateOrderProductRolling(OrderProductRollingInfo info)
        {
            string strSql = @"insert into order_product_rolling (ROLLING_DEFECT_NO,ORDER_PRODUCT_ID,ORDER_NUMBER,PRODUCT_NUMBER,PRODUCT_NAME,BATCH_NO,ROLL_NO,COLOR,ORIGINAL_LENGTH,ORIGINAL_WEIGHT,EXACT_WEIGHT,EXACT_LENGTH,WIDTH,POSITION_OF_JOINT,TOTAL_ASSIGNED_POINTS,FINISH_PRODUCTS_GRADE,AVERAGE_WEIGHT_EACH_ROLL,STATUS,INSERT_TIME,LAST_CHANGED,ACCOUNT_ID,LENGTH_UNIT,WEIGHT_UNIT,WIDTH_UNIT,ROLL_WEIGHT,BATCH_DIFF,TOUCH,SYNCED,OLD_EXACT_LENGTH,USER_NAME,NET_WEIGHT,GROSS_WEIGHT,PAPER_TUBE,SPECIFICATIONS,MACHINE_NO,WORKSHOP,IS_SH,NET_LENGTH,LOSS_LENGTH) 
            values 
            (@ROLLING_DEFECT_NO,@ORDER_PRODUCT_ID,@ORDER_NUMBER,@PRODUCT_NUMBER,@PRODUCT_NAME,@BATCH_NO,@ROLL_NO,@COLOR,@ORIGINAL_LENGTH,@ORIGINAL_WEIGHT,@EXACT_WEIGHT,@EXACT_LENGTH,@WIDTH,@POSITION_OF_JOINT,@TOTAL_ASSIGNED_POINTS,@FINISH_PRODUCTS_GRADE,@AVERAGE_WEIGHT_EACH_ROLL,@STATUS,now(),now(),@ACCOUNT_ID,@LENGTH_UNIT,@WEIGHT_UNIT,@WIDTH_UNIT,@ROLL_WEIGHT,@BATCH_DIFF,@TOUCH,@SYNCED,@OLD_EXACT_LENGTH,@USER_NAME,@NET_WEIGHT,@GROSS_WEIGHT,@PAPER_TUBE,@SPECIFICATIONS,@MACHINE_NO,@WORKSHOP,@IS_SH,@NET_LENGTH,@LOSS_LENGTH)";

            // The parameters must follow the order of the placeholders in the values list, because
            // OleDb binds them by position rather than by name. INSERT_TIME and LAST_CHANGED have
            // no entry here because they use now().
            OleDbParameter[] parms = new OleDbParameter[]{
				new OleDbParameter("@ROLLING_DEFECT_NO", info.RollingDefectNo),
				new OleDbParameter("@ORDER_PRODUCT_ID", info.OrderProductID),
				new OleDbParameter("@ORDER_NUMBER", info.OrderNumber),
				new OleDbParameter("@PRODUCT_NUMBER", info.ProductNumber),
				new OleDbParameter("@PRODUCT_NAME", info.ProductName),
				new OleDbParameter("@BATCH_NO", info.BatchNo),
				new OleDbParameter("@ROLL_NO", info.RollNo),
				new OleDbParameter("@COLOR", info.Color),
				new OleDbParameter("@ORIGINAL_LENGTH", info.OriginalLength),
				new OleDbParameter("@ORIGINAL_WEIGHT", info.OriginalWeight),
				new OleDbParameter("@EXACT_WEIGHT", info.ExactWeight),
				new OleDbParameter("@EXACT_LENGTH", info.ExactLength),
				new OleDbParameter("@WIDTH", info.Width),
				new OleDbParameter("@POSITION_OF_JOINT", info.PositionOfJoint),
				new OleDbParameter("@TOTAL_ASSIGNED_POINTS", info.TotalAssignedPoints),
				new OleDbParameter("@FINISH_PRODUCTS_GRADE", info.FinishProductsGrade),
				new OleDbParameter("@AVERAGE_WEIGHT_EACH_ROLL", info.AverageWeightEachRoll),
				new OleDbParameter("@STATUS", info.Status),
				new OleDbParameter("@ACCOUNT_ID", info.AccountID),
				new OleDbParameter("@LENGTH_UNIT", info.LengthUnit),
				new OleDbParameter("@WEIGHT_UNIT", info.WeightUnit),
				new OleDbParameter("@WIDTH_UNIT", info.WidthUnit),
				new OleDbParameter("@ROLL_WEIGHT", info.Roll_weight),
				new OleDbParameter("@BATCH_DIFF", info.Batch_Diff),
				new OleDbParameter("@TOUCH", info.Touch),
				new OleDbParameter("@SYNCED", info.Synced),
				new OleDbParameter("@OLD_EXACT_LENGTH", info.OldExactLength),
                new OleDbParameter("@USER_NAME", info.UserName),
                new OleDbParameter("@NET_WEIGHT", info.NetWeight),
                new OleDbParameter("@GROSS_WEIGHT", info.GrossWeight),
                new OleDbParameter("@PAPER_TUBE", info.PaperTube),
                new OleDbParameter("@SPECIFICATIONS", info.Specifications),
                new OleDbParameter("@MACHINE_NO", info.MachineNo),
                new OleDbParameter("@WORKSHOP", info.WorkShop),
                new OleDbParameter("@IS_SH", info.IsSh),
                new OleDbParameter("@NET_LENGTH", info.NetLength),
                new OleDbParameter("@LOSS_LENGTH", info.LossLength)
			};
            string batchNo = info.BatchNo;
            int orderProductID = info.OrderProductID;
            string batchDiff = info.Batch_Diff;
            // Before the insert, every roll of the same order product and batch inserted today
            // takes this roll's BATCH_DIFF and is marked unsynced. Today means midnight to the
            // next midnight, with both ends inclusive under between. Because this runs first, the
            // new row is not touched by the update and carries its own BATCH_DIFF from info.
            UpdateOrderProductRollingByTime(batchNo, orderProductID, batchDiff, DateTime.Now.Date,DateTime.Now.Date.AddDays(1));
            return ExecuteNonQuery(CommandType.Text, strSql, parms);
        }

        public void UpdateOrderProductRollingProductGrade(OrderProductRollingInfo info)
        {
            // Changes only the grade and forces SYNCED to 0, so the unsynced search sends the row
            // again.
            string strSql = @"update order_product_rolling set FINISH_PRODUCTS_GRADE=@FINISH_PRODUCTS_GRADE,LAST_CHANGED=now(),SYNCED=0 where ROLLING_DEFECT_NO=@ROLLING_DEFECT_NO";

            OleDbParameter[] parms = new OleDbParameter[]{
				new OleDbParameter("@FINISH_PRODUCTS_GRADE", info.FinishProductsGrade),
                new OleDbParameter("@ROLLING_DEFECT_NO", info.RollingDefectNo)
			};
            ExecuteNonQuery(CommandType.Text, strSql, parms);
        }

        public void UpdateOrderProductRolling(OrderProductRollingInfo info)
        {
            // Unlike the grade update, SYNCED here comes from info. A caller that leaves it at 1
            // keeps the row out of the unsynced search.
            string strSql = @"update order_product_rolling set LAST_CHANGED=now(),STATUS=@STATUS,OLD_EXACT_LENGTH=@OLD_EXACT_LENGTH,EXACT_LENGTH=@EXACT_LENGTH,POSITION_OF_JOINT=@POSITION_OF_JOINT,TOTAL_ASSIGNED_POINTS=@TOTAL_ASSIGNED_POINTS,FINISH_PRODUCTS_GRADE=@FINISH_PRODUCTS_GRADE,SYNCED=@SYNCED where  ROLLING_DEFECT_NO=@ROLLING_DEFECT_NO";

            OleDbParameter[] parms = new OleDbParameter[]{
				new OleDbParameter("@STATUS", info.Status),
				new OleDbParameter("@OLD_EXACT_LENGTH", info.OldExactLength),
				new OleDbParameter("@EXACT_LENGTH", info.ExactLength),
				new OleDbParameter("@POSITION_OF_JOINT", info.PositionOfJoint),
				new OleDbParameter("@TOTAL_ASSIGNED_POINTS", info.TotalAssignedPoints),
				new OleDbParameter("@FINISH_PRODUCTS_GRADE", info.FinishProductsGrade),
				new OleDbParameter("@SYNCED", info.Synced),
				new OleDbParameter("@ROLLING_DEFECT_NO", info.RollingDefectNo)
			};
            ExecuteNonQuery(CommandType.Text, strSql, parms);
        }

        /// <summary>
        /// 更新同订单向中相同时期的批号、机台号
        /// </summary>
        /// <param name="batchNo"></param>
        /// <param name="orderProductID"></param>
        /// <param name="batchDiff"></param>
        /// <param name="begTime"></param>
        /// <param name="endTime"></param>
        public void UpdateOrderProductRollingByTime(string batchNo, int orderProductID, string batchDiff, DateTime begTime, DateTime endTime)
        {
            // Matches on insert time, batch and order product rather than on ROLLING_DEFECT_NO, so
            // it can change many rows or none.
            string strSql = @"update order_product_rolling set LAST_CHANGED=now(),BATCH_DIFF=@BATCH_DIFF,SYNCED=0 
                        where (insert_time between @begTime and @endTime) and BATCH_NO=@BATCH_NO and ORDER_PRODUCT_ID=@ORDER_PRODUCT_ID";
            OleDbParameter[] parms = new OleDbParameter[]{
                new OleDbParameter("@BATCH_DIFF", batchDiff),
                new OleDbParameter("@begTime", begTime),
                new OleDbParameter("@endTime",endTime),
                 new OleDbParameter("@BATCH_NO", batchNo),
                new OleDbParameter("@ORDER_PRODUCT_ID", orderProductID)
			};
            ExecuteNonQuery(CommandType.Text, strSql, parms);
        }

        public void DeleteOrderProductRolling(string RollingDefectNo)
        {
            // Soft delete: the row stays in the table with status -1, and SYNCED 0 queues the
            // change. The status filters in GetIsHaveRollNO, GetOrderProductRollNoByBatchNo and
            // SearchOrderProductRollingByBatchNo then leave this row out.
            string strSql = @"update order_product_rolling set status=-1,SYNCED=0  where ROLLING_DEFECT_NO=@ROLLING_DEFECT_NO";

            OleDbParameter[] parms = new OleDbParameter[]{
				new OleDbParameter("@ROLLING_DEFECT_NO", RollingDefectNo)
			};
            ExecuteNonQuery(CommandType.Text, strSql, parms);
            // The defect rows under the same ROLLING_DEFECT_NO are then soft deleted as well. If
            // the first update throws, this step is not reached.
            DeleteOrderProductRollingDefect(RollingDefectNo);

        }


        public void DeleteOrderProductRollingDefect(string RollingDefectNo)
        {
            // Only status is set here; SYNCED on the defect table is left as it was.
            string strSql = @"update order_product_rolling_defect set status=-1 where ROLLING_DEFECT_NO=@ROLLING_DEFECT_NO";

            OleDbParameter[] parms = new OleDbParameter[]{
				new OleDbParameter("@ROLLING_DEFECT_NO", RollingDefectNo)
			};
            ExecuteNonQuery(CommandType.Text, strSql, parms);
        }
        public void UpdateOrderProductRollingSync(string RollingDefectNo)
        {
            // Marks one roll as sent, the counterpart of the SYNCED=0 writes in this class.
            string strSql = @"update order_product_rolling set SYNCED=1 where ROLLING_DEFECT_NO=@ROLLING_DEFECT_NO";

            OleDbParameter[] parms = new OleDbParameter[]{
				new OleDbParameter("@ROLLING_DEFECT_NO", RollingDefectNo)
			};
            ExecuteNonQuery(CommandType.Text, strSql, parms);
        }


        /// <summary>
        /// Returns the first matching row, whatever its status. It returns null when nothing
        /// matches or the query throws; the exception is logged, not rethrown, and the connection
        /// is closed in every case.
        /// </summary>
        public OrderProductRollingInfo GetOrderProductRolling(string RollingDefectNo)
        {
            string strSql = "select * from order_product_rolling where  ROLLING_DEFECT_NO=@ROLLING_DEFECT_NO"; 
             OleDbParameter[] parms = new OleDbParameter[]{			 
				new OleDbParameter("@ROLLING_DEFECT_NO",RollingDefectNo)
			};
            OrderProductRollingInfo info = null;
            try
            {
                OleDbDataReader dr = OleDbHelp.ExecuteReader(CommandType.Text, strSql, parms);
                if (dr.Read())
                {
                    info = GetOrderProductRollingInfoFromIDataReader(dr);
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                log.Info("查询是否保存数据：" + ex.Message, ex);
            }
            finally
            {
                OleDbHelp.CloseConnection();
            }
            return info;
        }

        /// <summary>
        /// 该订单产品该批次是否已有此卷号（仅有效卷）
        /// </summary>
        public bool GetIsHaveRollNO(OrderProductRollingInfo info)
        {
            // Counts only status 1 rolls, so a soft-deleted roll with the same number does not
            // block its reuse.
            string strSql = "select count(*) from order_product_rolling where status=1 and ORDER_PRODUCT_ID=@ORDER_PRODUCT_ID and BATCH_NO=@BATCH_NO and ROLL_NO=@ROLL_NO";
            OleDbParameter[] parms = new OleDbParameter[]{
                new OleDbParameter("@ORDER_PRODUCT_ID", info.OrderProductID),
                new OleDbParameter("@BATCH_NO", info.BatchNo),
                new OleDbParameter("@ROLL_NO", info.RollNo)
            };
            // True for any scalar text other than "0", e.g. a count of 2 gives true.
            return OleDbHelp.ExecuteScalar(strSql, parms) != "0";
        }

        /// <summary>
        /// Filters only on the search fields that are non-empty; with none set it reads the whole
        /// table and returns its first row. Exceptions are not caught here, so they reach the
        /// caller after the finally block closes the connection.
        /// </summary>
        public OrderProductRollingInfo GetOrderProductRollingByRollProduct(SearchOrderProductRolling search)
        {
            string strSql = "select * from order_product_rolling where 1=1 ";
            List<OleDbParameter> parms = new List<OleDbParameter>();
            if (!string.IsNullOrEmpty(search.BatchNo))
            {
                strSql += " and BATCH_NO=@BATCH_NO";
                parms.Add(new OleDbParameter("@BATCH_NO", search.BatchNo));
            }
            if (!string.IsNullOrEmpty(search.RollNo))
            {
                // The search roll number is stepped back by one and padded to two digits before
                // matching, e.g. "05" looks up "04" and "1" looks up "00". Non-numeric text makes
                // int.Parse throw FormatException.
                string RollNo = Convert.ToString(int.Parse(search.RollNo) - 1).PadLeft(2, '0');
                strSql += " and ROLL_NO=@ROLL_NO";
                parms.Add(new OleDbParameter("@ROLL_NO", RollNo));
            }
            if (!string.IsNullOrEmpty(search.ProductNumber))
            {
                strSql += " and ORDER_PRODUCT_ID=@ORDER_PRODUCT_ID";
                // ProductNumber is compared with ORDER_PRODUCT_ID, so it must hold a numeric id;
                // Convert.ToInt32 throws on other text.
                parms.Add(new OleDbParameter("@ORDER_PRODUCT_ID", Convert.ToInt32(search.ProductNumber)));
            }
            OrderProductRollingInfo info = null;
            try
            {                 
                OleDbDataReader dr = OleDbHelp.ExecuteReader(CommandType.Text, strSql, parms.ToArray());
                if (dr.Read())
                {
                    info = GetOrderProductRollingInfoFromIDataReader(dr);
                }
                dr.Close();
            }
            finally
            {
                OleDbHelp.CloseConnection();
            }
            return info;
        }


        /// <summary>
        /// Shared row mapper. Columns read with ToString become empty strings on DBNull. Numeric
        /// and date columns fall back to 0 or DateTime.MinValue, and OLD_EXACT_LENGTH falls back to
        /// "0".
        /// </summary>
        private OrderProductRollingInfo GetOrderProductRollingInfoFromIDataReader(IDataReader dr)
        {
            OrderProductRollingInfo info = new OrderProductRollingInfo();
            info.RollingDefectNo = dr["ROLLING_DEFECT_NO"].ToString();
            info.OrderProductID = dr["ORDER_PRODUCT_ID"] == System.DBNull.Value ? 0 : Convert.ToInt32(dr["ORDER_PRODUCT_ID"]);
            info.OrderNumber = dr["ORDER_NUMBER"].ToString();
            info.ProductNumber = dr["PRODUCT_NUMBER"].ToString();
            info.ProductName = dr["PRODUCT_NAME"].ToString();
            info.BatchNo = dr["BATCH_NO"].ToString();
            info.RollNo = dr["ROLL_NO"].ToString();
            info.Color = dr["COLOR"].ToString();
            info.OriginalLength = dr["ORIGINAL_LENGTH"].ToString();
            info.OriginalWeight = dr["ORIGINAL_WEIGHT"].ToString();
            info.ExactWeight = dr["EXACT_WEIGHT"].ToString();
            info.ExactLength = dr["EXACT_LENGTH"].ToString();
            info.Width = dr["WIDTH"].ToString();
            info.PositionOfJoint = dr["POSITION_OF_JOINT"].ToString();
            info.TotalAssignedPoints = dr["TOTAL_ASSIGNED_POINTS"].ToString();
            info.FinishProductsGrade = dr["FINISH_PRODUCTS_GRADE"].ToString();
            info.AverageWeightEachRoll = dr["AVERAGE_WEIGHT_EACH_ROLL"].ToString();
            info.Status = dr["STATUS"] == System.DBNull.Value ? 0 : Convert.ToInt32(dr["STATUS"]);
            info.InsertTime = dr["INSERT_TIME"] == System.DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["INSERT_TIME"]);
            info.LastChanged = dr["LAST_CHANGED"] == System.DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["LAST_CHANGED"]);
            info.AccountID = dr["ACCOUNT_ID"].ToString();
            info.LengthUnit = dr["LENGTH_UNIT"].ToString();
            info.WeightUnit = dr["WEIGHT_UNIT"].ToString();
            info.WidthUnit = dr["WIDTH_UNIT"].ToString();
            info.Roll_weight = dr["ROLL_WEIGHT"] == System.DBNull.Value ? 0 : Convert.ToDouble(dr["ROLL_WEIGHT"]);
            info.Batch_Diff = dr["BATCH_DIFF"].ToString();
            info.Touch = dr["TOUCH"].ToString();
            info.Synced = dr["SYNCED"] == System.DBNull.Value ? 0 : Convert.ToInt32(dr["SYNCED"]);
            info.OldExactLength = dr["OLD_EXACT_LENGTH"] == System.DBNull.Value ? "0" : dr["OLD_EXACT_LENGTH"].ToString();
            info.UserName = dr["USER_NAME"] == System.DBNull.Value ? "" : dr["USER_NAME"].ToString();
            info.NetWeight = dr["NET_WEIGHT"].ToString();
            info.GrossWeight = dr["GROSS_WEIGHT"].ToString();
            info.PaperTube = dr["PAPER_TUBE"].ToString();
            // These six columns are read only when the reader has them. A result set without them
            // still maps and leaves those properties at their defaults.
            if (OleDbHelp.ReaderExists(dr, "SPECIFICATIONS"))
                info.Specifications = dr["SPECIFICATIONS"].ToString();
            if (OleDbHelp.ReaderExists(dr, "MACHINE_NO"))
                info.MachineNo = dr["MACHINE_NO"].ToString();
            if (OleDbHelp.ReaderExists(dr, "WORKSHOP"))
                info.WorkShop = dr["WORKSHOP"].ToString();
            if (OleDbHelp.ReaderExists(dr, "IS_SH"))
                info.IsSh = dr["IS_SH"].ToString();
            if (OleDbHelp.ReaderExists(dr, "NET_LENGTH"))
                info.NetLength = dr["NET_LENGTH"].ToString();
            if (OleDbHelp.ReaderExists(dr, "LOSS_LENGTH"))
                info.LossLength = dr["LOSS_LENGTH"].ToString();

            return info;
        }

        /// <summary>
        /// 查找数据（同步）      
        /// </summary>
        /// <param name="search">查找条件（同步）</param>
        /// <returns></returns>
        public IList<OrderProductRollingInfo> SearchOrderProductRolling(SearchOrderProductRolling search)
        {
            // Filters are added only for the fields that are set. With IsLately false, no
            // BeginDate, and Synced neither 0 nor 1, it returns every row, soft-deleted ones
            // included.
            string strSql = "select * from order_product_rolling where 1=1 ";
            List<OleDbParameter> parms = new List<OleDbParameter>();
            if (search.IsLately)
            {
                // Rolls changed today, from midnight on.
                strSql += " and LAST_CHANGED>=@LatelyDate";
                parms.Add(new OleDbParameter("@LatelyDate", DateTime.Now.Date));
            }
            if (!string.IsNullOrEmpty(search.BeginDate))
            {
                strSql += " and LAST_CHANGED>=@BeginDate";
                // BeginDate text is parsed by Convert.ToDateTime under the current culture, and
                // text it cannot read throws FormatException. When IsLately is also set, both
                // lower bounds apply and the later one decides.
                parms.Add(new OleDbParameter("@BeginDate", Convert.ToDateTime(search.BeginDate)));
            }
            if (search.Synced == 1)
            {
                strSql += " and SYNCED=1";
            }
            // Synced 0 selects SYNCED<1, so any value below 1 counts as unsynced; other Synced
            // values add no filter.
            if (search.Synced == 0)
            {
                strSql += " and SYNCED<1";
            }

            IList<OrderProductRollingInfo> rolls = new List<OrderProductRollingInfo>();
            try
            {
                OleDbDataReader dr = OleDbHelp.ExecuteReader(CommandType.Text, strSql, parms.ToArray());
                while (dr.Read())
                {
                    OrderProductRollingInfo info = GetOrderProductRollingInfoFromIDataReader(dr);
                    rolls.Add(info);
                }
                dr.Close();
                OleDbHelp.CloseConnection();
            }
            finally
            {
                OleDbHelp.CloseConnection();
            }
            return rolls;
        }



        /// <summary>
        /// Returns the highest ROLLING_DEFECT_ID inserted in the window, as the text ExecuteScalar
        /// produces. Both bounds are parameters, so no culture's date text is read.
        /// </summary>
        public string GetOrderProductRollingID(DateTime Begtime,DateTime EndTime)
        {
            // When no row falls in the window, MAX gives NULL, and callers get whatever
            // ExecuteScalar returns for that.
            string strSql = "SELECT MAX(ROLLING_DEFECT_ID) FROM order_product_rolling where insert_time between @Begtime and @EndTime";
            OleDbParameter[] parms = new OleDbParameter[]{
                new OleDbParameter("@Begtime", Begtime),
                new OleDbParameter("@EndTime", EndTime)
            };
            return OleDbHelp.ExecuteScalar(strSql, parms);
        }

        /// <summary>
        /// 根据产品，取订单下该批次最大的name
        /// </summary>
        /// <param name="orderProductId"></param>
        /// <param name="orderNumber"></param>
        /// <param name="productNumber"></param>
        /// <param name="BatchNo"></param>
        /// <param name="referWho"></param>
        /// <param name="flag"></param>
        /// <param name="productName"></param>
        /// <param name="Color"></param>
        /// <param name="IsSupplements"></param>
        /// <returns></returns>
        public string GetOrderProductRollNoByBatchNo(string orderProductId, string orderNumber, string productNumber, string BatchNo, string referWho, string flag, string productName, string Color,bool IsSupplements)
        {
            // Works out the next roll number as two-digit text. The letters in flag, listed below,
            // choose which columns restrict the search. referWho decides whether the b letter
            // matches BatchNo against BATCH_NO or MACHINE_NO. Any failure is logged and the result
            // falls back to "01".
            string roll_no = string.Empty;
            // cint makes the maximum numeric, so "10" wins over "09" instead of depending on a
            // text comparison.
            string strSql = @"select max(cint(roll_no)) from order_product_rolling where status=1 ";
            List<OleDbParameter> parms = new List<OleDbParameter>();
            //列表，方便查询 
            //p 产品id(订单下的）
            // m 产品名称     
            // n 产品编号
            // c 产品颜色
            //b 批次号(多个批次重复）
            //o 订单编号
            if (IsSupplements)//true补打卷号查询
            {
                // For a reprint, every used roll number is read back instead of the maximum, so
                // the first gap can be filled.
                strSql = @"select roll_no from order_product_rolling where status=1 ";
            }
            // Each letter adds one equality filter, and a flag with none of them leaves only
            // status=1. Null text values are bound as empty strings.
            if (flag.Contains("o"))
            {
                strSql += " and ORDER_NUMBER=@ORDER_NUMBER";
                parms.Add(new OleDbParameter("@ORDER_NUMBER", orderNumber ?? string.Empty));
            }
            if (flag.Contains("p"))
            {
                int productId;
                // An id that does not parse leaves productId at 0, and the filter then looks for
                // ORDER_PRODUCT_ID 0.
                int.TryParse(orderProductId, out productId);
                strSql += " and ORDER_PRODUCT_ID=@ORDER_PRODUCT_ID";
                parms.Add(new OleDbParameter("@ORDER_PRODUCT_ID", productId));
            }
            // referWho is compared lower-cased, so "BatchNo" and "BATCHNO" both match. A value
            // other than batchno or machineno makes the b letter add nothing, and a null referWho
            // throws into the catch below.
            if (flag.Contains("b") && referWho.ToLower() == "batchno")
            {
                strSql += " and BATCH_NO=@BATCH_NO";
                parms.Add(new OleDbParameter("@BATCH_NO", BatchNo ?? string.Empty));
            }
            if (flag.Contains("b") && referWho.ToLower() == "machineno")
            {
                strSql += " and MACHINE_NO=@MACHINE_NO";
                parms.Add(new OleDbParameter("@MACHINE_NO", BatchNo ?? string.Empty));
            }
            if (flag.Contains("m"))
            {
                strSql += " and PRODUCT_NAME=@PRODUCT_NAME";
                parms.Add(new OleDbParameter("@PRODUCT_NAME", productName ?? string.Empty));
            }
            if (flag.Contains("n"))
            {
                strSql += " and PRODUCT_NUMBER=@PRODUCT_NUMBER";
                parms.Add(new OleDbParameter("@PRODUCT_NUMBER", productNumber ?? string.Empty));
            }
            if (flag.Contains("c"))
            {
                strSql += " and COLOR=@COLOR";
                parms.Add(new OleDbParameter("@COLOR", Color ?? string.Empty));
            }            
            try
            {
                if (IsSupplements)//false为单次标签的查找方式，true为补打标签的查找方式
                {                    
                    OleDbDataReader dr = OleDbHelp.ExecuteReader(CommandType.Text, strSql, parms.ToArray());
                    DataTable table = new DataTable();
                    // Loading into a DataTable lets the connection close before the numbers are
                    // sorted in memory.
                    table.Load(dr);
                    dr.Close();
                    OleDbHelp.CloseConnection();
                    // Distinct roll texts sorted numerically. Convert.ToInt32 throws on a
                    // non-numeric roll_no, which ends in the "01" fallback.
                    IOrderedEnumerable<string> resultList = from p in table.AsEnumerable().Select(p => p[0].ToString()).Distinct() orderby Convert.ToInt32(p) select p;

                    //开始强填卷号
                    for (int index = 0; index < resultList.Count(); index++)
                    {
                        if (index + 1 != Convert.ToInt32(resultList.ToList()[index]))
                        {
                            roll_no = Convert.ToString(index + 1).PadLeft(2, '0');
                            break;
                        }
                    }
                    if (string.IsNullOrEmpty(roll_no))
                    {
                        // With no gap, the next number follows the count, e.g. 01, 02 and 03 give
                        // "04".
                        roll_no = Convert.ToString(resultList.Count() + 1).PadLeft(2, '0');
                    }
                }
                else
                {
                    roll_no = OleDbHelp.ExecuteScalar(strSql, parms.ToArray());
                    // An empty scalar means no matching roll, so numbering starts at "01".
                    // Otherwise the result is the maximum plus one, e.g. 7 gives "08"; PadLeft
                    // only pads, so 99 gives "100".
                    roll_no = roll_no == "" ? "01" : Convert.ToString((int.Parse(roll_no) + 1)).PadLeft(2, '0');
                }
            }
            catch (Exception ex)
            {
                log.Info(ex);               
            }
            finally
            {
                // Runs after the catch, so an exception anywhere above still returns "01".
                if (string.IsNullOrEmpty(roll_no))
                    roll_no = "01";
            }
            return roll_no;
        }    


        public IList<OrderProductRollingInfo> SearchOrderProductRollingByBatchNo(SearchOrderProductRolling search)
        {
            // Joins each roll to its order product and its order. It keeps status 1 or 3 rolls of
            // orders with order_status 1, and also requires the roll's ORDER_NUMBER to equal the
            // order's. The nested parentheses are the form Access SQL needs for more than one
            // join. LengthUnitName and WidthUnitName join each value to its unit with +, e.g. 100
            // and m give 100m when both are text.
            string strSql = @"select a.*, 
                             a.EXACT_LENGTH+a.LENGTH_UNIT AS LengthUnitName, a.width+a.WIDTH_UNIT AS WidthUnitName,c.CUSTOMER_NAME, c.ORDER_DATE
                            from ((order_product_rolling AS a
                            inner JOIN  order_products AS b ON A.ORDER_PRODUCT_ID=B.ORDER_PRODUCT_ID)
                            inner JOIN orders AS C ON B.ORDER_ID=C.ORDER_ID)
                            where a.ORDER_NUMBER=c.ORDER_NUMBER and (a.status=1 or a.status=3) and c.order_status=1 ";
            List<OleDbParameter> parms = new List<OleDbParameter>();

            if (!string.IsNullOrEmpty(search.BatchNo))
            {
                strSql += " and a.BATCH_NO=@BATCH_NO";
                parms.Add(new OleDbParameter("@BATCH_NO", search.BatchNo));
            }
            if (search.OrderProductID > 0)
            {
                // The id is appended as an integer literal, and only values above 0 add this
                // filter.
                strSql += " and a.ORDER_PRODUCT_ID=" + search.OrderProductID;
            }
            // Sorted by order date, then customer name, then ROLL_NO. If ROLL_NO is text, the
            // two-digit padding used when numbers are made keeps 02 before 10.
            strSql += " order by c.order_date,c.CUSTOMER_NAME, ROLL_NO asc";            
            IList<OrderProductRollingInfo> rolls = new List<OrderProductRollingInfo>();
            try
            {             
                OleDbDataReader dr = OleDbHelp.ExecuteReader(CommandType.Text, strSql, parms.ToArray());
                while (dr.Read())
                {
                    OrderProductRollingInfo info = GetOrderProductRollingInfoFromIDataReaderByOrder(dr);
                    rolls.Add(info);
                }
                dr.Close();
            }
            finally
            {
                OleDbHelp.CloseConnection();
            }
            return rolls;
        }        

        /// <summary>
        /// Extends the shared mapper with the four columns that only the joined query returns.
        /// ORDER_DATE keeps only its date part, and DBNull becomes DateTime.MinValue.
        /// </summary>
        private OrderProductRollingInfo GetOrderProductRollingInfoFromIDataReaderByOrder(IDataReader dr)
        {
            OrderProductRollingInfo info = GetOrderProductRollingInfoFromIDataReader(dr);
            info.OrderDate = dr["ORDER_DATE"] == System.DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["ORDER_DATE"]).Date;
            info.CustomerName = dr["CUSTOMER_NAME"].ToString();
            info.WidthUnitName = dr["WidthUnitName"].ToString();
            info.LengthUnitName = dr["LengthUnitName"].ToString();
            return info;
        }
    }
}
