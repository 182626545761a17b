/*
 * Part 1 auto-arm schedule, a SchedParam stored at index 91.
 */
namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_PART1_AUTOARM_SCHED : SchedParam
    {
        public CPX_PART1_AUTOARM_SCHED(uint val) : base(91, val)
        {
        }
    }
}
