using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RalleRo.Core;
using RalleRo.Core.Bussiness;
using RalleRo.Core.Bussiness.Bussiness;
using RalleRo.Core.Dao.Imp;
using RalleRo.Core.Search;
using Xunit;

namespace RalleRo.Tests.DataLayer
{
    /// <summary>
    /// Each test starts on a new database file, created from the shipped schema on first use.
    /// </summary>
    public class DataLayerTests
    {
        public DataLayerTests()
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RalleRo.mdb"));
        }

        private static OrderProductRollingInfo Roll(string no, string rollNo, string batch = "B1", int product = 7)
        {
            return new OrderProductRollingInfo
            {
                RollingDefectNo = no, OrderProductID = product, OrderNumber = "SO-1", ProductNumber = "P-1", ProductName = "cloth",
                BatchNo = batch, RollNo = rollNo, Color = "red", ExactLength = "50", LengthUnit = "m", Width = "1.5", WidthUnit = "in",
                FinishProductsGrade = "A", Status = 1, Batch_Diff = "d1"
            };
        }

        [Fact]
        public void Users_CreateGetUpdateSearchDelete()
        {
            SysUser users = new SysUser();
            users.CreateSysUser(new SysUserInfo { ID = 903, Username = "901", Userpwd = "pw", Userpwdsalt = "s", UserCnName = "张三" });
            Assert.Equal("张三", users.GetSysUser("901").UserCnName);

            // the update binds its values in placeholder order
            users.UpdateSysUser(new SysUserInfo { ID = 903, Username = "902", Userpwd = "pw2", Userpwdsalt = "s2", UserCnName = "李四" });
            Assert.Null(users.GetSysUser("901"));
            SysUserInfo user = users.GetSysUser("902");
            Assert.Equal(903, user.ID);
            Assert.Equal("李四", user.UserCnName);
            Assert.Equal(1, user.Status);
            Assert.True((DateTime.Now - user.InsertTime).TotalMinutes < 1);

            users.DeleteSysUser(903);
            Assert.Null(users.GetSysUser("902"));
            Assert.DoesNotContain(users.SearchSysUser(new SearchSysUser()), u => u.ID == 903);
        }

        [Fact]
        public void Users_AddColumnAlsoToATableWithoutRows()
        {
            // orders has no row in a new database
            new SysUser().AddColumn("orders", "NOTE_2");
            OleDbHelp.ExecuteNonQuery("update orders set NOTE_2='x'", true);
        }

        [Fact]
        public void Account_EmptyDatabaseHasNoProfile()
        {
            Assert.Null(new SysAccountDao().GetModel());
        }

        [Fact]
        public void Orders_CreateGetUpdateSearchDeleteClear()
        {
            Orders orders = new Orders();
            DateTime orderDate = new DateTime(2024, 3, 5);
            orders.CreateOrders(new OrdersInfo { OrderID = 11, OrderNumber = "SO-1", OrderDate = orderDate, Remark = "r", OrderType = 2, Status = 1, OrderStatus = 1, TotalPrice = 12.5M, NeedMerchandiser = true, CustomerNameNewStr = "ACME" });
            OrdersInfo order = orders.GetOrders(11);
            Assert.Equal(orderDate, order.OrderDate);
            Assert.Equal(12.5M, order.TotalPrice);
            Assert.True(order.NeedMerchandiser);
            Assert.Equal("", order.PrintTemplate);

            // an edit of the order read back keeps its order date
            order.Remark = "changed";
            orders.UpdateOrders(order);
            order = orders.GetOrders(11);
            Assert.Equal("changed", order.Remark);
            Assert.Equal(orderDate, order.OrderDate);
            Assert.Single(orders.SearchOrders(new SearchOrders()));

            orders.DeleteOrders(11);
            Assert.Empty(orders.SearchOrders(new SearchOrders()));
            Assert.Equal(-1, orders.GetOrders(11).Status);

            orders.ClearOrder();
            Assert.Null(orders.GetOrders(11));
        }

        [Fact]
        public void OrderProducts_CreateGet()
        {
            OrderProducts products = new OrderProducts();
            products.CreateOrderProducts(new OrderProductsInfo { OrderProductID = 7, OrderID = 11, Count = 3, Price = 9.5M, Note = "n", LotNo = "L1", StyleNo = "S1", OrderDate = new DateTime(2024, 3, 5) });
            OrderProductsInfo product = products.GetOrderProducts(7);
            Assert.Equal(11, product.OrderID);
            Assert.Equal(3, product.Count);
            Assert.Equal(9.5M, product.Price);
            Assert.Equal("L1", product.LotNo);
            Assert.Null(products.GetOrderProducts(8));
        }

        [Fact]
        public void Rolls_CreateNumberGradeSyncDelete()
        {
            OrderProductRollingDao dao = new OrderProductRollingDao();
            OrderProductRolling service = new OrderProductRolling();
            Assert.Equal("01", service.GetOrderProductRollNoByBatchNo("7", "SO-1", "P-1", "B1", "batchno", "pb", "cloth", "red", false));
            dao.CreateOrderProductRolling(Roll("R1", "01"));
            dao.CreateOrderProductRolling(Roll("R2", "09"));
            // numbers count as numbers: "09" is followed by "10"
            Assert.Equal("10", service.GetOrderProductRollNoByBatchNo("7", "SO-1", "P-1", "B1", "batchno", "pb", "cloth", "red", false));
            Assert.Equal("01", service.GetOrderProductRollNoByBatchNo("7", "SO-1", "P-1", "B2", "batchno", "pb", "cloth", "red", false));
            Assert.True(service.GetIsHaveRollNO(Roll("R3", "09")));
            Assert.False(service.GetIsHaveRollNO(Roll("R3", "09", "B2")));

            dao.UpdateOrderProductRollingSync("R1");
            OrderProductRollingInfo roll = dao.GetOrderProductRolling("R1");
            Assert.Equal(1, roll.Synced);
            roll.FinishProductsGrade = "B";
            service.UpdateOrderProductRollingProductGrade(roll);
            roll = dao.GetOrderProductRolling("R1");
            Assert.Equal("B", roll.FinishProductsGrade);
            Assert.Equal(0, roll.Synced);
            Assert.Equal(2, dao.SearchOrderProductRolling(new SearchOrderProductRolling { Synced = 0 }).Count);

            // the previous roll of "10" is "09"
            Assert.Equal("R2", dao.GetOrderProductRollingByRollProduct(new SearchOrderProductRolling { BatchNo = "B1", RollNo = "10", ProductNumber = "7" }).RollingDefectNO);

            // a deleted roll frees its number and takes its defect lines with it
            new OrderProductRollingDefect().CreateOrderProductRollingDefect(new OrderProductRollingDefectInfo { RollingDefectNO = "R2", ID = 1, Defects = "x", Points = "1" });
            dao.DeleteOrderProductRolling("R2");
            Assert.Equal(-1, dao.GetOrderProductRolling("R2").Status);
            Assert.False(service.GetIsHaveRollNO(Roll("R3", "09")));
            Assert.Equal("02", service.GetOrderProductRollNoByBatchNo("7", "SO-1", "P-1", "B1", "batchno", "pb", "cloth", "red", false));
            Assert.Empty(new OrderProductRollingDefect().GetOrderProductRollingDefectByDefectNo("R2"));
        }

        [Fact]
        public void Rolls_ReprintTakesFirstGap()
        {
            OrderProductRollingDao dao = new OrderProductRollingDao();
            foreach (string no in new[] { "01", "02", "04" })
                dao.CreateOrderProductRolling(Roll("R" + no, no));
            Assert.Equal("03", dao.GetOrderProductRollNoByBatchNo("7", "", "", "B1", "batchno", "pb", "", "", true));
            dao.CreateOrderProductRolling(Roll("R03", "03"));
            Assert.Equal("05", dao.GetOrderProductRollNoByBatchNo("7", "", "", "B1", "batchno", "pb", "", "", true));
        }

        [Fact]
        public void Rolls_ListJoinsOrdersAndJoinsUnitText()
        {
            new Orders().CreateOrders(new OrdersInfo { OrderID = 11, OrderNumber = "SO-1", OrderDate = new DateTime(2024, 3, 5), Status = 1, OrderStatus = 1, CustomerNameNewStr = "ACME" });
            new OrderProducts().CreateOrderProducts(new OrderProductsInfo { OrderProductID = 7, OrderID = 11 });
            OrderProductRollingDao dao = new OrderProductRollingDao();
            dao.CreateOrderProductRolling(Roll("R2", "02"));
            dao.CreateOrderProductRolling(Roll("R1", "01"));
            dao.CreateOrderProductRolling(Roll("R9", "01", "B1", 8));
            var rolls = dao.SearchOrderProductRollingByBatchNo(new SearchOrderProductRolling { BatchNo = "B1", OrderProductID = 7 });
            Assert.Equal(new[] { "01", "02" }, rolls.Select(r => r.RollNo));
            Assert.Equal("50m", rolls[0].LengthUnitName);
            Assert.Equal("1.5in", rolls[0].WidthUnitName);
            Assert.Equal("ACME", rolls[0].CustomerName);
            Assert.Equal(new DateTime(2024, 3, 5), rolls[0].OrderDate);
        }

        [Fact]
        public void Rolls_SameDayRollsShareBatchDiffAndDateWindowsWorkInAnyCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                OrderProductRollingDao dao = new OrderProductRollingDao();
                dao.CreateOrderProductRolling(Roll("R1", "01"));
                OrderProductRollingInfo second = Roll("R2", "02");
                second.Batch_Diff = "d2";
                dao.CreateOrderProductRolling(second);
                Assert.Equal("d2", dao.GetOrderProductRolling("R1").Batch_Diff);

                Assert.Equal("2", dao.GetOrderProductRollingID(DateTime.Now.Date, DateTime.Now.Date.AddDays(1)));
                Assert.Equal("", dao.GetOrderProductRollingID(DateTime.Now.Date.AddDays(-2), DateTime.Now.Date.AddDays(-1)));
                Assert.Equal(2, dao.SearchOrderProductRolling(new SearchOrderProductRolling { BeginDate = DateTime.Now.Date.ToString() }).Count);
                // rolls changed today, a moment ago, are recent ones
                Thread.Sleep(1000);
                Assert.Equal(2, dao.SearchOrderProductRolling(new SearchOrderProductRolling { IsLately = true }).Count);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void RollDefects_CreateSearchUpdateDelete()
        {
            OrderProductRollingDefect defects = new OrderProductRollingDefect();
            defects.CreateOrderProductRollingDefect(new OrderProductRollingDefectInfo { RollingDefectNO = "R1", ID = 2, OrderId = 11, OrderProductId = 7, Defects = "歪纬", Points = "4", Position = "12", DefectLength = "1" });
            defects.CreateOrderProductRollingDefect(new OrderProductRollingDefectInfo { RollingDefectNO = "R1", ID = 1, Defects = "破洞", Points = "2", Position = "3" });
            defects.CreateOrderProductRollingDefect(new OrderProductRollingDefectInfo { RollingDefectNO = "R2", ID = 1, Defects = "破洞", Points = "1", Position = "5" });

            var lines = defects.SearchOrderProductRollingDefect(new SearchOrderProductRollingDefect { RollingDefectNo = "R1" });
            Assert.Equal(new[] { "3", "12" }, lines.Select(d => d.Position));
            Assert.Equal("歪纬", lines[1].DefectName);
            Assert.Equal(new[] { "破洞", "歪纬" }, defects.GetOrderProductRollingDefectSimplify("R1").Select(d => d.Defects));

            OrderProductRollingDefectInfo line = defects.GetOrderProductRollingDefect(lines[1].RollingDefectDetailID);
            line.Points = "3";
            defects.UpdateOrderProductRollingDefect(line);
            Assert.Equal("3", defects.GetOrderProductRollingDefect(line.RollingDefectDetailID).Points);

            defects.DeleteOrderProductRollingDefect(line.RollingDefectDetailID.ToString());
            Assert.Null(defects.GetOrderProductRollingDefect(line.RollingDefectDetailID));
            Assert.Single(defects.GetOrderProductRollingDefectByDefectNo("R1"));
        }

        [Fact]
        public void DefectCatalogue_CreateGetUpdateSearchDelete()
        {
            OrderDefectOrders catalogue = new OrderDefectOrders();
            int shipped = catalogue.SearchOrderDefectOrders(new SearchOrderDefectOrders()).Count;
            catalogue.CreateOrderDefectOrders(new OrderDefectOrdersInfo { ID = 905, DefectCode = "X5", DefectName = "破洞", DefectEnName = "hole", OperationStatus = 1 });
            Assert.Equal("破洞", catalogue.GetOrderDefectOrdersByCode("X5"));

            catalogue.UpdateOrderDefectOrders(new OrderDefectOrdersInfo { ID = 905, DefectCode = "X6", DefectName = "歪纬", DefectEnName = "skew", OperationStatus = 51 });
            Assert.Null(catalogue.GetOrderDefectOrders("X5"));
            OrderDefectOrdersInfo defect = catalogue.GetOrderDefectOrders("X6");
            Assert.Equal("skew", defect.DefectEnName);
            Assert.Equal(51, defect.OperationStatus);
            Assert.Equal("", catalogue.GetOrderDefectOrdersByCode("X5"));
            Assert.Equal(shipped + 1, catalogue.SearchOrderDefectOrders(new SearchOrderDefectOrders()).Count);

            catalogue.DeleteOrderDefectOrders(905);
            Assert.Equal(shipped, catalogue.SearchOrderDefectOrders(new SearchOrderDefectOrders()).Count);
        }

        [Fact]
        public void DefectCommands_CreateGetSearch()
        {
            OrderDefectCommand commands = new OrderDefectCommand();
            commands.CreateOrdersDefectCommand(new OrderDefectCommandInfo { DefectCommandID = 2, DefectCommandName = "cut", DefectCommandTitle = "剪掉", Description = "cut out the defect" });
            Assert.Equal("cut", commands.GetOrdersDefectCommand(2).DefectCommandName);
            Assert.Equal("剪掉", commands.GetOrderDefectCommandTitle(2));
            Assert.Equal("cut out the defect", commands.GetOrderDefectCommandDescription(2));
            Assert.Equal("", commands.GetOrderDefectCommandTitle(3));
            Assert.Single(commands.SearchDefectCommand(new SearchOrderDefectCommand()));
        }

        [Fact]
        public void CommandLimits_AndTheirItems()
        {
            OrderDefectLimit limits = new OrderDefectLimit();
            OrderDefectLimitItem items = new OrderDefectLimitItem();
            int shippedLimits = limits.SearchOrderDefectLimit(new RalleRo.Core.Bussiness.Search.SearchOrderDefectLimit()).Count;
            int shippedItems = items.SearchOrderDefectLimitItem(new RalleRo.Core.Bussiness.Search.SearchOrderDefectLimitItem()).Count;
            limits.CreateOrderDefectLimit(new OrderDefectLimitInfo { ID = 901, StatusDescription = "idle", StatusValue = 95, ActionValue = 0 });
            items.CreateOrderDefectLimitItem(new OrderDefectLimitItemInfo { ID = 901, OrderDefectLimitID = 901, KeyDescription = "F1", KeyCode = "F1", KeyValue = 112 });
            items.CreateOrderDefectLimitItem(new OrderDefectLimitItemInfo { ID = 902, OrderDefectLimitID = 901, KeyDescription = "F2", KeyCode = "F2", KeyValue = 113 });

            limits.UpdateOrderDefectLimit(new OrderDefectLimitInfo { ID = 901, StatusDescription = "rolling", StatusValue = 96, ActionValue = 1 });
            Assert.Null(limits.GetOrderDefectLimitByStatusValue(95));
            OrderDefectLimitInfo limit = limits.GetOrderDefectLimitByStatusValue(96);
            Assert.Equal("rolling", limit.StatusDescription);

            items.UpdateOrderDefectLimitItem(new OrderDefectLimitItemInfo { ID = 902, OrderDefectLimitID = 901, KeyDescription = "F3", KeyCode = "F3", KeyValue = 114 });
            Assert.Equal(new[] { "F1", "F3" }, items.GetOrderDefectLimitItemByLimitID(limit.ID).Select(i => i.KeyCode).OrderBy(c => c));
            items.DeleteOrderDefectLimitItem(901);
            Assert.Null(items.GetOrderDefectLimitItem(901));
            Assert.Equal(shippedItems + 1, items.SearchOrderDefectLimitItem(new RalleRo.Core.Bussiness.Search.SearchOrderDefectLimitItem()).Count);

            limits.DeleteOrderDefectLimit(901);
            Assert.Null(limits.GetOrderDefectLimit(901));
            Assert.Equal(shippedLimits, limits.SearchOrderDefectLimit(new RalleRo.Core.Bussiness.Search.SearchOrderDefectLimit()).Count);
        }

        [Fact]
        public void DaoCallsFromSeveralThreadsTakeTurns()
        {
            OrderProductRollingDao dao = new OrderProductRollingDao();
            Parallel.For(0, 8, i =>
            {
                dao.CreateOrderProductRolling(Roll("R" + i, (i + 1).ToString("00")));
                Assert.NotNull(dao.GetOrderProductRolling("R" + i));
                dao.SearchOrderProductRolling(new SearchOrderProductRolling());
            });
            Assert.Equal(8, dao.SearchOrderProductRolling(new SearchOrderProductRolling()).Count);
        }
    }
}
