namespace Configurator.Logic.Device.Memory
{
    /// <summary>
    /// Values are implicit and sequential from 0, so the member order is part of the stored numeric
    /// value.
    /// </summary>
    public enum CpxResponseType
    {
        /// <summary>
        /// VAL_INSTANT
        /// </summary>
        VAL_INSTANT,

        /// <summary>
        /// VAL_ENTRY
        /// </summary>
        VAL_ENTRY,

        /// <summary>
        /// VAL_24H_PANIC
        /// </summary>
        VAL_24H_PANIC,

        /// <summary>
        /// VAL_24H_SET_UNSET
        /// </summary>
        VAL_24H_SET_UNSET,

        /// <summary>
        /// VAL_24H_TAMPER
        /// </summary>
        VAL_24H_TAMPER,

        /// <summary>
        /// VAL_24H_INTERIOR_DELAY
        /// </summary>
        VAL_24H_INTERIOR_DELAY,

        /// <summary>
        /// VAL_24H_PANIC_SILENT
        /// </summary>
        VAL_24H_PANIC_SILENT,

        /// <summary>
        /// VAL_24H_FIRE
        /// </summary>
        VAL_24H_FIRE,

        /// <summary>
        /// VAL_PERIMETER
        /// </summary>
        VAL_PERIMETER,

        /// <summary>
        /// VAL_PERIMETER_EXIT 
        /// </summary>
        VAL_PERIMETER_EXIT,

        /// <summary>
        /// VAL_24H_GAS
        /// </summary>
        VAL_24H_GAS,

        /// <summary>
        /// VAL_24H_WATER_LEAKAGE
        /// </summary>
        VAL_24H_WATER_LEAKAGE,

        /// <summary>
        /// VAL_NIGHT
        /// </summary>
        VAL_NIGHT,

        /// <summary>
        /// VAL_NIGHT_PREALARM
        /// </summary>
        VAL_NIGHT_PREALARM
    }
}
