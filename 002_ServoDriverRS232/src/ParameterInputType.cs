/*
 * Input control kinds numbered 0 to 2 in declaration order.
 */
namespace ServoDriverRS232
{
    public enum ParameterInputType
    {
        /// 下拉列表
        COMBO,
        /// 滚动条
        SPIN,
        /// 上下调节
        UPDOWN
    }
}
