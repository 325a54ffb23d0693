/*
 * Two string constants; const members are inlined at each use site.
 */
namespace ImuLogger
{
    internal struct SamplingLabel
    {
        public const string Start = "Start";
        public const string Stop = "Stop";
    }
}
