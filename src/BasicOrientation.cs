using System.Linq;

namespace ImuLogger
{
    /// <summary>
    /// The basic orientation choices; OriPos (0 to 23) indexes them.
    /// </summary>
    public static class BasicOrientation
    {
        public static readonly string[] strAttitude = Enumerable.Range(0, 24).Select(i => "Type" + i).ToArray();
    }
}
