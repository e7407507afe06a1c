namespace ServoDriverRS232
{
    /// <summary>
    /// 试运行功能参数，TestRunParameter.xlsx 的 StepFunctionData 表的一行，绑定到 TestRunStepForm 的功能表；
    /// 各列与 FunctionData 相同
    /// </summary>
    public class StepFunctionData : FunctionData
    {
    }
}
