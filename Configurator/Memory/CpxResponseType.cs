/*
 * Numbers the response types an input can be given, such as instant, entry, 24-hour variants and
 * perimeter, with fixed values 0 to 11.
 */
namespace Memory
{
    public enum CpxResponseType
    {
        VAL_INSTANT = 0,
        VAL_ENTRY = 1,
        VAL_24H_PANIC = 2,
        VAL_24H_SET_UNSET = 3,
        VAL_24H_TAMPER = 4,
        VAL_24H_INTERIOR_DELAY = 5,
        VAL_24H_PANIC_SILENT = 6,
        VAL_24H_FIRE = 7,
        VAL_PERIMETER = 8,
        VAL_PERIMETER_EXIT = 9,
        VAL_24H_GAS = 10,
        VAL_24H_WATER_LEAKAGE = 11
    }
}
