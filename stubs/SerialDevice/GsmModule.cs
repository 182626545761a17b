// Stand-in for the alarm panel device on the other end of a serial line (the device is a host
// these machines lack). This file: the device's built-in GSM module with its SIM card, reached
// through the device's 'M' request; it answers the AT commands that the device-customisation tab
// (frmProgLX.23.cs / frmProgLX.24.cs) sends.
using System;
using System.Text.RegularExpressions;

namespace SerialDevice
{
    public class GsmModule
    {
        private const int OUTPUT_MODEM_POWER = 3;
        private const int OUTPUT_MODEM_KEY = 6;
        private const string CME_WRONG_PASSWORD = "\r\n+CME ERROR: 16\r\n";
        private const string CME_SIM_PIN_REQUIRED = "\r\n+CME ERROR: 11\r\n";

        private string _simPin;
        private string _ownNumber;
        private bool _powered;
        private bool _pinEntered;
        private string _phoneBook = "SM";

        /// <summary>Folder standing for the network the module's calls go out on (--call-dir).</summary>
        public string CallDir;

        public GsmModule(string simPin, string ownNumber)
        {
            _simPin = simPin ?? "";
            _ownNumber = ownNumber ?? "";
        }

        /// <summary>
        /// The module is powered by device output 3 and switched on by a pulse on output 6 (its
        /// power key) while powered; taking output 3 away switches it off.
        /// </summary>
        public void OutputsChanged(int oldOutputs, int newOutputs)
        {
            bool power = (newOutputs & (1 << OUTPUT_MODEM_POWER)) != 0;
            bool keyReleased = (oldOutputs & (1 << OUTPUT_MODEM_KEY)) != 0 && (newOutputs & (1 << OUTPUT_MODEM_KEY)) == 0;
            if (!power)
                _powered = false;
            else if (keyReleased && !_powered)
            {
                _powered = true;
                _pinEntered = false;
            }
        }

        private bool SimReady
        {
            get { return _simPin.Length == 0 || _pinEntered; }
        }

        /// <summary>The module's answer to one command line; empty when it is switched off.</summary>
        public string Execute(string command)
        {
            if (!_powered)
                return "";
            string cmd = command.Trim();
            Match m;
            if (cmd == "AT")
                return Ok("");
            if (cmd == "AT+CPIN?")
                return Ok("\r\n+CPIN: " + (SimReady ? "READY" : "SIM PIN") + "\r\n");
            if ((m = Regex.Match(cmd, "^AT\\+CPIN=\"([^\"]*)\"$")).Success)
            {
                if (SimReady)
                    return Error();
                if (m.Groups[1].Value != _simPin)
                    return CME_WRONG_PASSWORD;
                _pinEntered = true;
                return Ok("");
            }
            if ((m = Regex.Match(cmd, "^AT\\+CPWD=\"SC\",\"([^\"]*)\",\"([^\"]*)\"$")).Success)
            {
                if (!SimReady)
                    return CME_SIM_PIN_REQUIRED;
                if (m.Groups[1].Value != _simPin || m.Groups[2].Value.Length == 0)
                    return CME_WRONG_PASSWORD;
                _simPin = m.Groups[2].Value;
                _pinEntered = true;
                return Ok("");
            }
            if (!SimReady && cmd.StartsWith("AT+CPB"))
                return CME_SIM_PIN_REQUIRED;
            if ((m = Regex.Match(cmd, "^AT\\+CPBS=\"([A-Z]+)\"$")).Success)
            {
                _phoneBook = m.Groups[1].Value;
                return Ok("");
            }
            if (cmd == "AT+CPBS?")
                return Ok("\r\n+CPBS: \"" + _phoneBook + "\"," + (_ownNumber.Length > 0 ? 1 : 0) + ",1\r\n");
            if (cmd == "AT+CPBR=1" && _phoneBook == "ON")
                return Ok(_ownNumber.Length > 0 ? "\r\n+CPBR: 1,\"" + _ownNumber + "\"," + (_ownNumber.StartsWith("+") ? 145 : 129) + ",\"\"\r\n" : "");
            if ((m = Regex.Match(cmd, "^AT\\+CPBW=1,\"([+0-9]*)\"$")).Success && _phoneBook == "ON")
            {
                _ownNumber = m.Groups[1].Value;
                return Ok("");
            }
            if (cmd == "AT+CREG?")
                return Ok("\r\n+CREG: 0," + (SimReady ? 1 : 0) + "\r\n");
            if ((m = Regex.Match(cmd, "^ATD([+0-9]+);?$")).Success)
            {
                // The call reaches the network: a file named after the number dialled, holding
                // the SIM's number (the modem stand-in's --ring-file rings while it exists).
                if (SimReady && CallDir != null)
                    System.IO.File.WriteAllText(System.IO.Path.Combine(CallDir, m.Groups[1].Value), _ownNumber);
                return SimReady ? Ok("") : "\r\nNO CARRIER\r\n";
            }
            return Error();
        }

        private static string Ok(string lines)
        {
            return lines + "\r\nOK\r\n";
        }

        private static string Error()
        {
            return "\r\nERROR\r\n";
        }
    }
}
