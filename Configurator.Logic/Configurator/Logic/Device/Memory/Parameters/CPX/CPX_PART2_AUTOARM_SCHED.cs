/*
 * Part 2 auto-arm schedule, a SchedParam stored at index 92.
 */
namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_PART2_AUTOARM_SCHED : SchedParam
    {
        public CPX_PART2_AUTOARM_SCHED(uint val) : base(92, val)
        {
        }
    }
}
