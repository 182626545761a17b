namespace Memory
{
    /// <summary>
    /// Event codes are fixed numbers in the device protocol. 0x00 to 0x15 run without gaps, then
    /// the list jumps to 0x27; inserting members must keep the explicit values.
    /// </summary>
    public enum ENAGEventType
    {
        // Numery poleceñ wysy³anych do programu
        EVENT_TYPE_INPUT_ARM = 0x00,        // Zmiana stanu wejœcia: nie zo-staje ona podana do programu w przypadku gdy wejœcie nie nale¿y do ¿adnej partycji i mamy tryb pracy wszystkie wejscia dozorujace;
        EVENT_TYPE_INPUT_DISARM = 0x01,        // Zmiana stanu wejœcia: zostaje ona podana do programu w przypadku gdy wejœcie nie nale¿y do ¿adnej partycji i mamy tryb pracy wszystkie wejscia dozorujace;
        EVENT_TYPE_PARTITION_ARM = 0x02,    // Uzbrojenie partycji
        EVENT_TYPE_PARTITION_DISARM = 0x03,    // Rozbrojenie partycji
        EVENT_TYPE_OUTPUT_ON = 0x04,        // Uaktywnienie wyjœcia
        EVENT_TYPE_OUTPUT_OFF = 0x05,        // Zwolnienie wyjœcia
        EVENT_TYPE_FAILURE = 0x06,        // Wyst¹pienie usterki
        EVENT_TYPE_FAILURE_END = 0x07,        // Zakoñczenie usterki
        EVENT_TYPE_SERVICE_BEGIN = 0x08,    // Rozpoczêcie trybu serwisowego
        EVENT_TYPE_SERVICE_END = 0x09,        // Zakoñczenie trybu serwisowego
        EVENT_TYPE_TIMER_TIMEOUT = 0x0A,    // Up³yw czasu: wejœcia 24 godzinnego lub wyjœcia typu timer
        EVENT_TYPE_TIMER_UPDATE = 0x0B,    // Zaktualizowanie stanu timera (wartoœæ zwi¹zana z timerem, wejœciem, partycj¹): wejœcia czasowego opóŸnionego i wyjœcia o regulowanym czasie reakcji
        EVENT_TYPE_INPUT_LOCK = 0x0C,        // Zablokowanie wejœcia
        EVENT_TYPE_INPUT_UNLOCK = 0x0D,        // Odblokowanie wejœcia
        EVENT_TYPE_FACILITY_LOCK = 0x0E,    // Zablokowanie urz¹dzenia
        EVENT_TYPE_FACILITY_UNLOCK = 0x0F,    // Odblokowanie urz¹dzenia
        EVENT_TYPE_BEARER_LOST = 0x10,        // Utrata ³¹cznoœci GSM/GPRS
        EVENT_TYPE_BEARER_RESTORE = 0x11,    // Odzyskanie ³¹cznoœci GSM/GPRS
        EVENT_TYPE_NOTIFICATION = 0x12,    // Notification (odczyt wartoœci licznika wbudowanego fingerprintu, odczyt liczby nieudanych podejœæ do fingerprintu, odczyt hasha fingerprintu)
        EVENT_TYPE_RFID125K_READOUT = 0x13,    // Numer czytnika, numer karty, stan czytnika
        EVENT_TYPE_STATE_BEGIN = 0x14,    // Pocz¹tek okreœlonego stanu, dostêpne stany to alarm, sabota¿ i brak zasilania.
        EVENT_TYPE_STATE_END = 0x15,    // Koniec okreœlonego stanu, dostêpne stany to alarm, sabota¿ i brak zasilania.
        /// <summary>
        /// Sits outside the contiguous range, so range checks over 0x00 to 0x15 leave it out.
        /// </summary>
        EVENT_TYPE_KEYPAD_ALARM = 0x27,    // Zdarzenie Alarm Fire w legacy
        /// <summary>
        /// Highest listed code; it has no comment of its own.
        /// </summary>
        EVENT_UNK = 0x28,
    }
}
