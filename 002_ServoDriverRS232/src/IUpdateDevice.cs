/*
 * Contract for an update operation whose result is a bool.
 */
namespace ServoDriverRS232
{
    public interface IUpdateDevice
    {
        bool Update();
    }
}
