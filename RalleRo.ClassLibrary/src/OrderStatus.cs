/*
 * Names the lists and stages an order can be in, each with a Description display text, numbered
 * implicitly from zero.
 */
namespace RalleRo{

  public enum OrderStatus{

    [System.ComponentModel.Description("未设置")]
    None,
    [System.ComponentModel.Description("订单列表")]
    OrderProduct,
    [System.ComponentModel.Description("返工列表")]
    OrderProductRework,
    [System.ComponentModel.Description("重新打印")]
    OrderProductReprint,
    [System.ComponentModel.Description("预装入")]
    PreAssemblyIn,
    [System.ComponentModel.Description("连续生产")]
    Continuous,
    [System.ComponentModel.Description("已完成")]
    Completed,
    /// <summary>
    /// Implicit numbering makes this 7; inserting a member above it shifts every stored number that
    /// follows.
    /// </summary>
    [System.ComponentModel.Description("暂停")]
    Suspended

  }

}
