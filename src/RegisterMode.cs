/*
 * Int-backed register access kinds valued 0 to 3, None first.
 */
namespace ImuLogger
{
    public enum RegisterMode : int
    {
        None = 0,
        ReadAll,
        ReadByte,
        WriteByte,
    }
}
