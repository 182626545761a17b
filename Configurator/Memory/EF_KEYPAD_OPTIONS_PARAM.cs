namespace Memory
{
    /// <summary>
    /// Параметры внешней клавиатуры
    /// </summary>
    public class EF_KEYPAD_OPTIONS_PARAM : DWordParam
    {
        /// <summary>
        /// External keypad options, stored in DWordParam slot 40, the last slot shown in this
        /// table.
        /// </summary>
        public EF_KEYPAD_OPTIONS_PARAM(uint iValue)
        : base(40, iValue)
        {
        }//EF_KEYPAD_OPTIONS_PARAM
    }
}
