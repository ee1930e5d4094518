/*
 * Numbers the rolling and label-printing commands and states, each tagged with a Description
 * display text; values are explicit, so reordering members keeps stored numbers.
 */
namespace RalleRo{

  public enum LimitCommandEnum{

    /// <summary>
    /// Zero makes None the default of any unset field of this type.
    /// </summary>
    [System.ComponentModel.Description("未设置")]
    None = 0,
    [System.ComponentModel.Description("产品检验打卷")]
    ProductRolling = 1,
    [System.ComponentModel.Description("产品标签打印")]
    ProductLabelPrint = 2,
    [System.ComponentModel.Description("返工检验打卷")]
    ReworkRolling = 3,
    [System.ComponentModel.Description("返工标签打印")]
    ReworkLabelPrint = 4,
    [System.ComponentModel.Description("空闲")]
    Idle = 5,
    [System.ComponentModel.Description("打卷中")]
    Rolling = 6,
    [System.ComponentModel.Description("连续生产空闲")]
    ContinuousIdle = 7,
    [System.ComponentModel.Description("连续生产打卷中")]
    ContinuousRolling = 8

  }
}
