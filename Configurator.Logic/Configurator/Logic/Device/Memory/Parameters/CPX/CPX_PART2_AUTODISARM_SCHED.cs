/*
 * Part 2 auto-disarm schedule, a SchedParam stored at index 94.
 */
namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_PART2_AUTODISARM_SCHED : SchedParam
    {
        public CPX_PART2_AUTODISARM_SCHED(uint val) : base(94, val)
        {
        }
    }
}
