/*
 * Levels are numbered from 0 for Normal to 4 for Developer, in declaration order.
 */
namespace ServoDriverRS232
{
    /// <summary>
    /// 表示用户权限，用于限制软件功能
    /// </summary>
    public enum Permission
    {
        Normal,
        Customer,
        Market,
        Producer,
        Developer
    }
}
