namespace RalleRo
{
    /// <summary>
    /// 对话框用途
    /// </summary>
    public enum Flag
    {
        MachineNo,
        Width,
        BatchDiff,
        Touch,
        CalculateWeight,
        startWork,
        uploading,
        DefectUserFlag,
        BwiFlag,
        ApiFlag,
        ConfirmRestart,
        InputFirstLength,
        InputBatchNo,
        InputMachineNo,
        InputWidth,
        InputDefectLength,
        InputWeight,
        InputBatchDiff,
        SelectTouch,
        InputFilling,
        InputBowedWeft,
        SelectGrade,
        ConfirmFinishOrder,
        ConfirmEndRoll,
        RollSaved,
        ConfirmContinueProduction,
        InputOriginalLength,
        ConfirmPauseOrder,
        ConfirmDeleteDefect,
        LengthExceeded,
        ExportSucceeded,
        ImportSucceeded,
        NoteDefect,
        ConfirmExit
    }
}
