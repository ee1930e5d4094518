using System;
using RalleRo.Core;
using RalleRo.Core.Bussiness;

// Stores one order with one order product (pending, STATUS 1202) in the program's database through RalleRo.Core,
// so that RalleRo.exe has an order to open: StoreOrder [order number] [product number] [product name] [batch]
internal static class StoreOrder
{
    private static void Main(string[] args)
    {
        string orderNumber = args.Length > 0 ? args[0] : "SO-2026-001";
        int id = new Orders().SearchOrders(new RalleRo.Core.Search.SearchOrders()).Count + 1;
        new Orders().CreateOrders(new OrdersInfo { OrderID = id, OrderNumber = orderNumber, OrderDate = DateTime.Today, Status = 1, OrderStatus = 1, PrintTemplate = "" });
        new OrderProducts().CreateOrderProducts(new OrderProductsInfo
        {
            OrderProductID = id, OrderID = id, OrderNum = orderNumber, ProductNumber = args.Length > 1 ? args[1] : "P-7788",
            ProductName = args.Length > 2 ? args[2] : "全棉府绸", BatchNo = args.Length > 3 ? args[3] : "B2405", Color = "藏青",
            Unit = "米", Width = 150, WidthUnit = "厘米", Status = 1202, InsertTime = DateTime.Now, OrderDate = DateTime.Today
        });
        Console.WriteLine("stored order " + orderNumber + " (order product " + id + ")");
    }
}
