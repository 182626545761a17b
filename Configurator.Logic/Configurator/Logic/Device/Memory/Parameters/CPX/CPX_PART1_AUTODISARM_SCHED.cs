/*
 * Part 1 auto-disarm schedule, a SchedParam stored at index 93.
 */
namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_PART1_AUTODISARM_SCHED : SchedParam
    {
        public CPX_PART1_AUTODISARM_SCHED(uint val) : base(93, val)
        {
        }
    }
}
