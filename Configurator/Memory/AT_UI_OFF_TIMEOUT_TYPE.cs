namespace Memory
{
    /// <summary>
    /// Memory description for AT_UI_OFF_TIMEOUT_TYPE.
    /// </summary>
    public class AT_UI_OFF_TIMEOUT_TYPE : DWordParam
    {
        /// <summary>
        /// Default used when the UI off timeout is enabled. Writing 0 (UiOffTimeoutDisable) turns
        /// the timeout off instead of meaning zero time.
        /// </summary>
        public const uint UiOffDefaultTimeout = 1000;
        public const uint UiOffTimeoutDisable = 0;
        /// <summary>
        /// Stored in DWordParam slot 39.
        /// </summary>
        public AT_UI_OFF_TIMEOUT_TYPE(uint iValue)
            : base(39, iValue)
        {
        }//AT_UI_OFF_TIMEOUT_TYPE
    }//public class AT_UI_OFF_TIMEOUT_TYPE : DWordParam
}
