using ProgramatorLX.Properties;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ProgramatorLX.Forms.Controls.SMSNotifications
{
    /// <summary>
    /// Kontrolka wyświetla listę numerów telefonów dla powiadomień SMS
    /// </summary>
    public partial class PhoneNumbers : UserControl
    {
        private CultureInfo currentCul;
        private ResourceManager resManager;
        
        /// <summary>
        /// Each call returns a new list with one entry per row, from column 1. Cells never filled
        /// contribute null rather than an empty string.
        /// </summary>
        public List<string> phoneList
        {
            get
            {
                List<string> b = new List<string>();

                for (int i = 0; i < dgv_PhoneTable.Rows.Count; i++)
                {
                    b.Add((string)dgv_PhoneTable.Rows[i].Cells[1].Value);
                }
                return b;
            }

        }
        public void SetLocale(CultureInfo cul)
        {
            currentCul = cul;

            phoneIndex.HeaderText = resManager.GetString("phoneIndex", cul);
            phoneNumber.HeaderText = resManager.GetString("phoneNumber", cul);
        }

        /// <summary>
        /// Konstruktor kontrolki
        /// </summary>
        public PhoneNumbers(int numberOfPhones)
        {
            InitializeComponent();
            resManager = new ResourceManager(typeof(PhoneNumbers));
            SetLocale(Thread.CurrentThread.CurrentUICulture);

            // Adds the requested number of empty rows. Column 0 shows a 1-based index, while the
            // device slots use 0-based indexes.
            dgv_PhoneTable.Rows.Add(numberOfPhones);
            for (int i = 0; i < dgv_PhoneTable.Rows.Count; i++)
            {
                dgv_PhoneTable.Rows[i].Cells[0].Value = (i+1);
            }
        }

        /// <summary>
        /// Pobranie konfiguracji z urządzenia
        /// </summary>
        /// <param name="device">Obiekt implementujący urządzenie z którego odczytywana jest konfiguracja</param>
        public void GetDeviceData(Memory.Device device)
        {
            // Commits any cell still being edited before the rows are overwritten.
            dgv_PhoneTable.EndEdit();

            // Needs at least 10 rows, or Rows[i] throws.
            for (int i = 0; i < 10; ++i) // limit 10 numerów z listy numerów tel. dla sms.
            {
                Memory.CPX_USERS_SMS_TEL_NUMBERS cpxusers = new Memory.CPX_USERS_SMS_TEL_NUMBERS(i, "");
                // The cell is cleared first so that a failed read leaves it empty instead of
                // showing the old number.
                dgv_PhoneTable.Rows[i].Cells[1].Value = "";
                if (device.GetParam(cpxusers))
                {
                    string val = cpxusers.Get();
                    dgv_PhoneTable.Rows[i].Cells[1].Value = val;
                }
            }
        }

        /// <summary>
        /// Ustawia parametry urządzenia na podstawie wartości formatki
        /// </summary>
        /// <param name="device">Obiekt urządzenia w którym zostaną ustawione nowe parametry</param>
        public void SetDeviceData(Memory.Device device)
        {
            dgv_PhoneTable.EndEdit();

            // All 10 slots are always written, and an empty or null cell is sent as an empty
            // string.
            for (int i = 0; i < 10; ++i) // limit 10 numerów z listy numerów tel. dla sms.
            {
                if (dgv_PhoneTable.Rows[i].Cells[1].Value != null)
                {
                    device.SetParam(new Memory.CPX_USERS_SMS_TEL_NUMBERS(i, dgv_PhoneTable.Rows[i].Cells[1].Value.ToString()));
                }
                else
                {
                    device.SetParam(new Memory.CPX_USERS_SMS_TEL_NUMBERS(i, ""));
                }
            }
        }
    }
}
