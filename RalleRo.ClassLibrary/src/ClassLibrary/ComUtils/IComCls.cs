using System;

namespace RalleRo.ClassLibrary.ComUtils
{
    /// <summary>
    /// 计米器串口接口
    /// </summary>
    public interface IComCls
    {
        string Meter { get; set; }
        string Unit { get; set; }
        event EventHandler threadMeterEvent;
        void Cancel();
        void linkCom();
        void linkInit();
        void linkReset();
        void linkComCloseCancel();
        void linkComClose();
    }

    /// <summary>
    /// 称重串口接口
    /// </summary>
    public interface IWeightComCls
    {
        WeightModel Model { get; set; }
        event EventHandler threadWeightEvent;
        void Cancel();
        void linkCom();
        void linkInit();
        void linkReset();
        void linkComCloseCancel();
        void linkComClose();
    }
}
