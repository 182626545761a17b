/*
 * Builds a full LxDevice parameter map from the form's current control values and the loaded
 * configuration, and returns it. The one method works through the map section by section: memory
 * access, global options, keys, inputs, outputs, CLIP actions, SMS, tests, events, power,
 * watchdog, partitions, forwarding, UART, PSTN, dialer, counters, data calls and EXSB. Each
 * section creates a Memory parameter object, fills it with Set calls, calls PrepareValue where the
 * type has one, and passes it to mem.SetParam. The device type, the input and output counts and
 * capability queries on mem decide which controls are read and which sections are written. Helper
 * methods on the form receive the same mem and add their own parameters to it.
 */
using Functions = Configurator.Functions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using ProgramatorLX.Common;
using ZedGraph;
using Memory;
using ProgramatorLX;
using ProgramatorLX.Forms.Controls;


namespace ProgramatorLX
{
    public partial class frmProgLX : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads many WinForms controls directly, so it has to run on the thread that owns the
        /// form. An unexpected cell type, a missing grid row or a non-numeric baud item throws an
        /// exception out of this method, and no map is returned.
        /// </summary>
        private Memory.LxDevice CreateMemoryMapForLX()
        {
            // The map is built for _lxConfiguration.DeviceType. Most later type checks ask
            // mem.getDeviceType(); the PSTN choice near the end asks this._currentDeviceType
            // instead.
            Memory.LxDevice mem = new Memory.LxDevice(_lxConfiguration.DeviceType);
            // DEVICE_TYPE is written first. Its value comes from what the new map reports, not
            // from the form.
            mem.SetParam(new Memory.DEVICE_TYPE(mem.getDeviceType()));
            // The Ethernet capability of the device type chooses the memory-access layout:
            // CreateMemoryAccessEX20 when it is set, CreateMemoryAccessLX otherwise. The same flag
            // is read again below to choose the global-options and restrictions writers.
            if (Configurator.Logic.Device.DeviceCapsFactory.GetDeviceCaps(mem.getDeviceType()).IsEthernetDevice)
                CreateMemoryAccessEX20(mem);
            else
                CreateMemoryAccessLX(mem);
            // The parameters numbered 14, 15, 16 and 21 are stored as zero double words for every
            // device type, before any form value is read.
            mem.SetParam(new Memory.DWordParam(14, 0));
            mem.SetParam(new Memory.DWordParam(15, 0));
            mem.SetParam(new Memory.DWordParam(16, 0));
            mem.SetParam(new Memory.DWordParam(21, 0));
            // Only EPX400 gets SMSMODE_DELAY. Its zero is written before epxController.SaveData
            // runs on the same map.
            if (mem.getDeviceType() == ENDeviceType.EPX400)
            {
                mem.SetParam(new Memory.SMSMODE_DELAY(0));
                // epxController adds its own values here, before the input, output and watchdog
                // sections below. Its watchdog values are read again further down.
                this.epxController.SaveData(mem);
            }
            
            // The capability is looked up again and kept in a local for the next two decisions.
            bool isEthernetDevice = Configurator.Logic.Device.DeviceCapsFactory.GetDeviceCaps(mem.getDeviceType()).IsEthernetDevice;
            // Global options use the LX writer for non-Ethernet maps and the EX20 writer for
            // Ethernet maps.
            if (!isEthernetDevice)
                CreateMemoryGlobalOptionsLX(mem);
            else
                CreateMemoryGlobalOptionsEX20(mem);

            // Restrictions are written only for non-Ethernet maps. Ethernet maps get no
            // restrictions from this method.
            if (!isEthernetDevice)
                CreateMemoryRestrictonsLX(mem);
            // The key text is turned into a map by SecurityKey.ConvertToMap before it is wrapped.
            // Both keys are stored for every device type.
            Memory.GPRS_KEY gprsk = new Memory.GPRS_KEY(Configurator.Logic.Security.SecurityKey.ConvertToMap(this.txtSecureKeyGPRS.Text));
            mem.SetParam(gprsk);
            // The SMS key comes from its own text box and goes through the same conversion as the
            // GPRS key.
            Memory.SMS_KEY smsk = new Memory.SMS_KEY(Configurator.Logic.Security.SecurityKey.ConvertToMap(this.txtSecureKeySMS.Text));
            mem.SetParam(smsk);

            #region INPUT INIT

            // bit gathers the INPUT_TYPE mask, and eol and deol gather the EOL_INPUT and
            // DEOL_INPUT masks. bit is reset further down and reused for INPUT_LOCK.
            int eol = 0;
            int deol;

            int bit = 0;
            int deolBits;
            int i;
            int _bit;            
            string selected;

            // The checks run in a fixed order: the PX200NB type first, then the counts 2 and 4,
            // then the EPX400 and LX20B types, then the counts 3 and 5. A device that reaches the
            // EPX400 or LX20B branch therefore has neither two nor four inputs.
            if (mem.getDeviceType() == ENDeviceType.PX200NB)
            {
                eol = 0;
                deol = 0;
                i = 0;
                // PX200NB numbering starts at bit 0. Table row 0 maps to 0x1, row 1 to 0x2 and row
                // 2 to 0x4, doubling with each row.
                _bit = 0x01;
                while (i < mem.getInputCount())
                {
                    // The selected name of each row feeds three separate nameToBit tests, so one
                    // name can set the row's bit in more than one of the three masks.
                    selected = this.inputConfigControlTableControl1.GetSelectedItem(i);

                    bit |= Memory.INPUT_TYPE.nameToBit(selected) ? _bit : 0;

                    eol |= Memory.EOL_INPUT.nameToBit(selected) ? _bit : 0;

                    deol |= Memory.DEOL_INPUT.nameToBit(selected) ? _bit : 0;

                    i++;
                    _bit *= 2;
                }

                // The EOL and DEOL masks are cast to uint and stored. They are written only by the
                // table-driven branches; the radio-button branches below leave them unset.
                EOL_INPUT eol_input = new EOL_INPUT((uint)eol);
                mem.SetParam(eol_input);

                DEOL_INPUT deol_input = new DEOL_INPUT((uint)deol);
                mem.SetParam(deol_input);

            }
            else if (mem.getInputCount() == 2)
            {
                // With two inputs only table rows 1 and 2 are read, and they map to 0x2 and 0x4.
                // Bit 0 stays clear in all three masks.
                eol = 0;
                deol = 0;
                // Row 1 is read first, and its bit 0x2 goes into each mask whose nameToBit test
                // accepts the selected name.
                selected = this.inputConfigControlTableControl1.GetSelectedItem(1);
                bit |= Memory.INPUT_TYPE.nameToBit(selected) ? 2 : 0;
                eol |= EOL_INPUT.nameToBit(selected) ? 2 : 0;
                deol |= DEOL_INPUT.nameToBit(selected) ? 2 : 0;

                // Row 2 fills bit 0x4 in the same three masks.
                selected = this.inputConfigControlTableControl1.GetSelectedItem(2);
                bit |= Memory.INPUT_TYPE.nameToBit(selected) ? 4 : 0;
                eol |= EOL_INPUT.nameToBit(selected) ? 4 : 0;
                deol |= DEOL_INPUT.nameToBit(selected) ? 4 : 0;

                // Only the eol and deol masks built from rows 1 and 2 are stored here. INPUT_TYPE
                // is stored once after all branches.
                EOL_INPUT eol_input = new EOL_INPUT((uint)eol);
                mem.SetParam(eol_input);

                DEOL_INPUT deol_input = new DEOL_INPUT((uint)deol);
                mem.SetParam(deol_input);
            }
            else if (mem.getInputCount() == 4 || mem.getInputCount() == 4)
            {
                // Four inputs: table rows 1 to 4 map to 0x2, 0x4, 0x8 and 0x10 as deolBits
                // doubles.
                eol = 0;
                deol = 0;

                // deolBits starts at 2, so the row index and the bit number are equal. Row i sets
                // bit i.
                deolBits = 2;
                i = 1;
                // The loop stops after row 4, so exactly four rows are read.
                while (i < 5)
                {
                    selected = inputConfigControlTableControl1.GetSelectedItem(i);

                    bit |= Memory.INPUT_TYPE.nameToBit(selected) ? deolBits : 0;
                    eol |= Memory.EOL_INPUT.nameToBit(selected) ? deolBits : 0;
                    deol |= Memory.DEOL_INPUT.nameToBit(selected) ? deolBits : 0;

                    i++;
                    deolBits *= 2;
                }
                EOL_INPUT eol_input = new EOL_INPUT((uint)eol);
                mem.SetParam(eol_input);

                DEOL_INPUT deol_input = new DEOL_INPUT((uint)deol);
                mem.SetParam(deol_input);
            }
            else if (mem.getDeviceType() == ENDeviceType.EPX400)
            {
                // EPX400 always reads rows 1 to 9, whatever getInputCount returns, and sets bits
                // 0x2 to 0x200.
                eol = 0;
                deol = 0;

                // deolBits starts at 2 here as in the four-input branch, so row i sets bit i.
                deolBits = 2;
                i = 1;
                while (i < 10)
                {
                    selected = inputConfigControlTableControl1.GetSelectedItem(i);

                    bit |= Memory.INPUT_TYPE.nameToBit(selected) ? deolBits : 0;
                    eol |= Memory.EOL_INPUT.nameToBit(selected) ? deolBits : 0;
                    deol |= Memory.DEOL_INPUT.nameToBit(selected) ? deolBits : 0;

                    i++;
                    deolBits *= 2;
                }
                // The EPX400 eol and deol masks can reach bit 9 (0x200). They are stored the same
                // way as in the other table branches.
                var eol_input = new EOL_INPUT((uint)eol);
                mem.SetParam(eol_input);

                var deol_input = new DEOL_INPUT((uint)deol);
                mem.SetParam(deol_input);
            }
            else if (mem.getDeviceType() == ENDeviceType.LX20B)
            {
                // LX20B reads rows 1 to getInputCount(). With five inputs that is rows 1 to 5 and
                // bits 0x2 to 0x20.
                eol = 0;
                deol = 0;

                deolBits = 2;
                i = 1;
                // The bound is getInputCount()+1 because numbering starts at row 1, so the last
                // row read is getInputCount().
                while (i < mem.getInputCount()+1)
                {
                    selected = inputConfigControlTableControl1.GetSelectedItem(i);

                    bit |= Memory.INPUT_TYPE.nameToBit(selected) ? deolBits : 0;
                    eol |= Memory.EOL_INPUT.nameToBit(selected) ? deolBits : 0;
                    deol |= Memory.DEOL_INPUT.nameToBit(selected) ? deolBits : 0;

                    i++;
                    deolBits *= 2;
                }
                var eol_input = new EOL_INPUT((uint)eol);
                mem.SetParam(eol_input);

                var deol_input = new DEOL_INPUT((uint)deol);
                mem.SetParam(deol_input);
            }
            else if (mem.getInputCount() == 3)
            {
                // Three inputs: the state comes from the LX20 radio buttons, with input T at 0x1
                // and inputs 1 and 2 at 0x2 and 0x4.
                bit |= rdoIOInputTNOLX20.Checked ? 0x1 : 0;
                bit |= rdoIOInput1NOLX20.Checked ? 0x2 : 0;
                bit |= rdoIOInput2NOLX20.Checked ? 0x4 : 0;
            }
            else if (mem.getInputCount() == 5)
            {
                // Five inputs: the same LX20 radio buttons are read, plus inputs 3 and 4 at 0x8
                // and 0x10.
                bit |= rdoIOInputTNOLX20.Checked ? 0x1 : 0;
                bit |= rdoIOInput1NOLX20.Checked ? 0x2 : 0;
                bit |= rdoIOInput2NOLX20.Checked ? 0x4 : 0;
                bit |= rdoIOInput3NOLX20.Checked ? 0x8 : 0;
                bit |= rdoIOInput4NOLX20.Checked ? 0x10 : 0;
            }
            else
            {
                /*
               |-----bit pos-------|--------functionality---no-to-nc--|---value---|
                      0                    input T no to nc              0x1
                      1                    input 1 no to nc              0x2
                      2                    input 2 no to nc              0x4
                      3                    input 3 no to nc              0x8
                      4                    input 4 no to nc              0x10
                      5                    input 5 no to nc              0x20
                      6                    input 6 no to nc              0x40
                      7                    input 7 no to nc              0x80
                      8                    input 8 no to nc              0x100
               */

                bit |= rdoIOInputTNO.Checked ? 0x1 : 0;
                // Every other device reads the nine non-LX20 radio buttons in the bit layout given
                // by the table above.
                bit |= rdoIOInput1NO.Checked ? 0x2 : 0;
                bit |= rdoIOInput2NO.Checked ? 0x4 : 0;
                bit |= rdoIOInput3NO.Checked ? 0x8 : 0;
                bit |= rdoIOInput4NO.Checked ? 0x10 : 0;
                bit |= rdoIOInput5NO.Checked ? 0x20 : 0;
                bit |= rdoIOInput6NO.Checked ? 0x40 : 0;
                bit |= rdoIOInput7NO.Checked ? 0x80 : 0;
                bit |= rdoIOInput8NO.Checked ? 0x100 : 0;
            }

            // INPUT_TYPE is stored for every branch. For example, in the five-input branch with T
            // and input 2 checked, bit is 0x1|0x4 = 0x5.
            Memory.INPUT_TYPE inpt = new Memory.INPUT_TYPE((uint)bit);
            mem.SetParam(inpt);


            //opoznienie zalaczenia strefy
            int in_cnt = mem.getInputCount();
            // in_cnt sizes the per-input delay and lock arrays. Two inputs give 3 slots, four give
            // 5, EPX400 gives 10 and LX20B gives 6. Any other count of three or more is used as it
            // is; for example, nine inputs give nine slots.
            if (in_cnt < 3)
                ++in_cnt;
            else if (mem.getInputCount() == 4)
                in_cnt = 5;
            else if (mem.getDeviceType() == ENDeviceType.EPX400)
                in_cnt = 10;
            else if (mem.getDeviceType() == ENDeviceType.LX20B)
                in_cnt = 6;


            // Each branch below fills only the slots its inputs use. Slot 0 is set to zero
            // explicitly where the table starts at row 1.
            INPUT_DELAY input_delay = new INPUT_DELAY(in_cnt);
            if (mem.getDeviceType() == ENDeviceType.PX200NB)
            {
                // PX200NB uses slots 0 to getInputCount()-1, and each slot takes the value of the
                // table row with the same index.
                for (int j = 0; j < mem.getInputCount(); j++)
                    input_delay.Set(j,
                        (int)Functions.MilisecondsToTenMiliSecond(
                        inputConfigControlTableControl1.GetOpoznienie(j)));
            }
            else if (mem.getInputCount() == 2)
            {
                // With two inputs, slot 0 is forced to zero and slots 1 and 2 take table rows 1
                // and 2, filling all three slots sized above.
                input_delay.Set(0, 0);
                input_delay.Set(1,
                    (int)Functions.MilisecondsToTenMiliSecond(
                    inputConfigControlTableControl1.GetOpoznienie(1)));
                input_delay.Set(2,
                    (int)Functions.MilisecondsToTenMiliSecond(
                    inputConfigControlTableControl1.GetOpoznienie(2)));
            }
            else if (mem.getInputCount() == 4 || mem.getInputCount() == 4)
            {
                // Four inputs: slot 0 is zero and slots 1 to 4 come from rows 1 to 4, matching the
                // five slots sized above.
                input_delay.Set(0, 0);
                input_delay.Set(1,
                    (int)Functions.MilisecondsToTenMiliSecond(
                    inputConfigControlTableControl1.GetOpoznienie(1)));
                input_delay.Set(2,
                    (int)Functions.MilisecondsToTenMiliSecond(
                    inputConfigControlTableControl1.GetOpoznienie(2)));

                input_delay.Set(3,
                    (int)Functions.MilisecondsToTenMiliSecond(
                    inputConfigControlTableControl1.GetOpoznienie(3)));
                input_delay.Set(4,
                    (int)Functions.MilisecondsToTenMiliSecond(
                    inputConfigControlTableControl1.GetOpoznienie(4)));
            }
            else if (mem.getDeviceType() == ENDeviceType.EPX400)
            {
                // EPX400 fills slots 1 to 9 of its ten slots, so slot 9 exists only because in_cnt
                // was raised to 10.
                input_delay.Set(0, 0);
                for (int j = 1; j < 10; j++)
                    input_delay.Set(j,
                        (int)Functions.MilisecondsToTenMiliSecond(
                        inputConfigControlTableControl1.GetOpoznienie(j)));
            }
            else if (mem.getDeviceType() == ENDeviceType.LX20B)
            {
                // LX20B fills slots 1 to getInputCount(), the same range its type mask used.
                input_delay.Set(0, 0);
                for (int j = 1; j < mem.getInputCount() + 1; j++)
                    input_delay.Set(j,
                        (int)Functions.MilisecondsToTenMiliSecond(
                        inputConfigControlTableControl1.GetOpoznienie(j)));
            }
            else if (mem.getInputCount() == 3)
            {
                // Three inputs: the delays come from the LX20 numeric boxes. Each value is
                // converted by MilisecondsToTenMiliSecond and cast to int.
                input_delay.Set(0, (int)Functions.MilisecondsToTenMiliSecond(nudIOInputTOpoznienieLX20.Value));
                input_delay.Set(1, (int)Functions.MilisecondsToTenMiliSecond(nudIOInput1OpoznienieLX20.Value));
                input_delay.Set(2, (int)Functions.MilisecondsToTenMiliSecond(nudIOInput2OpoznienieLX20.Value));
            }
            else if (mem.getInputCount() == 5)
            {
                // Five inputs: the same LX20 numeric boxes are read, plus inputs 3 and 4 in slots
                // 3 and 4.
                input_delay.Set(0, (int)Functions.MilisecondsToTenMiliSecond(nudIOInputTOpoznienieLX20.Value));
                input_delay.Set(1, (int)Functions.MilisecondsToTenMiliSecond(nudIOInput1OpoznienieLX20.Value));
                input_delay.Set(2, (int)Functions.MilisecondsToTenMiliSecond(nudIOInput2OpoznienieLX20.Value));
                input_delay.Set(3, (int)Functions.MilisecondsToTenMiliSecond(nudIOInput3OpoznienieLX20.Value));
                input_delay.Set(4, (int)Functions.MilisecondsToTenMiliSecond(nudIOInput4OpoznienieLX20.Value));
            }
            else
            {
                // The default branch fills slots 0 to 8 from the nine non-LX20 delay boxes.
                input_delay.Set(0, (int)Functions.MilisecondsToTenMiliSecond(nudIOInputTOpoznienie.Value));
                input_delay.Set(1, (int)Functions.MilisecondsToTenMiliSecond(nudIOInput1Opoznienie.Value));
                input_delay.Set(2, (int)Functions.MilisecondsToTenMiliSecond(nudIOInput2Opoznienie.Value));
                input_delay.Set(3, (int)Functions.MilisecondsToTenMiliSecond(nudIOInput3Opoznienie.Value));
                input_delay.Set(4, (int)Functions.MilisecondsToTenMiliSecond(nudIOInput4Opoznienie.Value));
                input_delay.Set(5, (int)Functions.MilisecondsToTenMiliSecond(nudIOInput5Opoznienie.Value));
                input_delay.Set(6, (int)Functions.MilisecondsToTenMiliSecond(nudIOInput6Opoznienie.Value));
                input_delay.Set(7, (int)Functions.MilisecondsToTenMiliSecond(nudIOInput7Opoznienie.Value));
                input_delay.Set(8, (int)Functions.MilisecondsToTenMiliSecond(nudIOInput8Opoznienie.Value));

            }
            // PrepareValue runs after every Set and before SetParam. The array-style parameters
            // below follow the same order: build, prepare, store.
            input_delay.PrepareValue();
            mem.SetParam(input_delay);

            //blokada wejsc

            Memory.INPUT_LIMIT_COUNT input_limit_count = new Memory.INPUT_LIMIT_COUNT(in_cnt);
            // The helper reads the table row's GetBlokadaTymcz flag. When the flag is off it
            // stores 0, whatever count GetBlokadaNaruszenia holds.
            Action<int> setInputLimitCount = (inputIndex) =>
            {
                var counter = inputConfigControlTableControl1.GetBlokadaTymcz(inputIndex);
                input_limit_count.Set(inputIndex,
                counter ? inputConfigControlTableControl1.GetBlokadaNaruszenia(inputIndex) : 0);
            };

            if (mem.getDeviceType() == ENDeviceType.PX200NB)
            {
                for (int j = 0; j < mem.getInputCount(); j++)
                    setInputLimitCount(j);
            }
            else if (mem.getInputCount() == 2)
            {
                // With two inputs, only slots 1 and 2 are filled, from table rows 1 and 2.
                setInputLimitCount(1);
                setInputLimitCount(2);
            }
            else if (mem.getInputCount() == 4 || mem.getInputCount() == 4)
            {
                // Four inputs: slot 0 is zero, then rows 1 to 4 go through the helper.
                input_limit_count.Set(0, 0);
                for (int j = 1; j <= 4; j++)
                    setInputLimitCount(j);
            }
            else if (mem.getDeviceType() == ENDeviceType.EPX400)
            {
                // EPX400: slot 0 is zero and rows 1 to 9 go through the helper.
                input_limit_count.Set(0, 0);
                for (int j = 1; j < 10; j++)
                    setInputLimitCount(j);
            }
            else if (mem.getDeviceType() == ENDeviceType.LX20B)
            {
                // LX20B: slot 0 is zero and rows 1 to getInputCount() go through the helper.
                input_limit_count.Set(0, 0);
                for (int j = 1; j < mem.getInputCount() + 1; j++)
                    setInputLimitCount(j);
            }
            else if (mem.getInputCount() == 3)
            {
                // Three inputs: each LX20 checkbox gates its numeric box. An unchecked box gives
                // 0, a checked one gives the box value cast to int.
                input_limit_count.Set(0, !chkIOInputTBlokadaTymczLX20.Checked ? 0 :
                (int)nudIOInputTBlokadaNaruszeniaLX20.Value);
                input_limit_count.Set(1, !chkIOInput1BlokadaTymczLX20.Checked ? 0 :
                (int)nudIOInput1BlokadaNaruszeniaLX20.Value);
                input_limit_count.Set(2, !chkIOInput2BlokadaTymczLX20.Checked ? 0 :
                (int)nudIOInput2BlokadaNaruszeniaLX20.Value);
            }
            else if (mem.getInputCount() == 5)
            {
                // Five inputs: the same LX20 checkbox and numeric pairs are read, plus inputs 3
                // and 4.
                input_limit_count.Set(0, !chkIOInputTBlokadaTymczLX20.Checked ? 0 :
                (int)nudIOInputTBlokadaNaruszeniaLX20.Value);
                input_limit_count.Set(1, !chkIOInput1BlokadaTymczLX20.Checked ? 0 :
                (int)nudIOInput1BlokadaNaruszeniaLX20.Value);
                input_limit_count.Set(2, !chkIOInput2BlokadaTymczLX20.Checked ? 0 :
                (int)nudIOInput2BlokadaNaruszeniaLX20.Value);
                input_limit_count.Set(3, !chkIOInput3BlokadaTymczLX20.Checked ? 0 :
                (int)nudIOInput3BlokadaNaruszeniaLX20.Value);
                input_limit_count.Set(4, !chkIOInput4BlokadaTymczLX20.Checked ? 0 :
                (int)nudIOInput4BlokadaNaruszeniaLX20.Value);
            }
            else
            {
                // The default branch fills slots 0 to 8 from the non-LX20 checkbox and numeric
                // pairs.
                input_limit_count.Set(0, !chkIOInputTBlokadaTymcz.Checked ? 0 :
                (int)nudIOInputTBlokadaNaruszenia.Value);
                input_limit_count.Set(1, !chkIOInput1BlokadaTymcz.Checked ? 0 :
                (int)nudIOInput1BlokadaNaruszenia.Value);
                input_limit_count.Set(2, !chkIOInput2BlokadaTymcz.Checked ? 0 :
                (int)nudIOInput2BlokadaNaruszenia.Value);
                input_limit_count.Set(3, !chkIOInput3BlokadaTymcz.Checked ? 0 :
                (int)nudIOInput3BlokadaNaruszenia.Value);
                input_limit_count.Set(4, !chkIOInput4BlokadaTymcz.Checked ? 0 :
                (int)nudIOInput4BlokadaNaruszenia.Value);
                input_limit_count.Set(5, !chkIOInput5BlokadaTymcz.Checked ? 0 :
                (int)nudIOInput5BlokadaNaruszenia.Value);
                input_limit_count.Set(6, !chkIOInput6BlokadaTymcz.Checked ? 0 :
                (int)nudIOInput6BlokadaNaruszenia.Value);
                input_limit_count.Set(7, !chkIOInput7BlokadaTymcz.Checked ? 0 :
                (int)nudIOInput7BlokadaNaruszenia.Value);
                input_limit_count.Set(8, !chkIOInput8BlokadaTymcz.Checked ? 0 :
                (int)nudIOInput8BlokadaNaruszenia.Value);
            }
            // The lock counts are prepared and stored before the lock periods, which use the same
            // in_cnt sizing.
            input_limit_count.PrepareValue();
            mem.SetParam(input_limit_count);

            // The lock period array has the same in_cnt slots and the same per-branch slot layout
            // as the lock count array.
            Memory.INPUT_LIMIT_PERIOD input_limit_period = new Memory.INPUT_LIMIT_PERIOD(in_cnt);
            // The period is gated by the same GetBlokadaTymcz flag as the count. It is converted
            // with MinutesToTenMiliSecond and cast to int, and it is 0 when the flag is off.
            Action<int> setInputLimitPeriod = (inputIndex) =>
            {
                var counter = inputConfigControlTableControl1.GetBlokadaTymcz(inputIndex);
                input_limit_period.Set(inputIndex,
                (int)(counter ? Functions.MinutesToTenMiliSecond(inputConfigControlTableControl1.GetBlokadaCzas(inputIndex)) : 0));
            };

            if (mem.getDeviceType() == ENDeviceType.PX200NB)
            {
                for (int j = 0; j < mem.getInputCount(); j++)
                    setInputLimitPeriod(j);
            }
            else if (mem.getInputCount() == 2)
            {
                // With two inputs, slot 0 is set to zero here and rows 1 and 2 fill slots 1 and 2.
                input_limit_period.Set(0, 0);
                setInputLimitPeriod(1);
                setInputLimitPeriod(2);
            }
            else if (mem.getInputCount() == 4 || mem.getInputCount() == 4)
            {
                // Four inputs: slot 0 is zero and rows 1 to 4 each go through the period helper.
                input_limit_period.Set(0, 0);
                setInputLimitPeriod(1);
                setInputLimitPeriod(2);
                setInputLimitPeriod(3);
                setInputLimitPeriod(4);
            }
            else if (mem.getDeviceType() == ENDeviceType.EPX400)
            {
                // EPX400: slot 0 is zero, then rows 1 to 9.
                input_limit_period.Set(0, 0);
                for (int j = 1; j < 10; j++)
                    setInputLimitPeriod(j);
            }
            else if (mem.getDeviceType() == ENDeviceType.LX20B)
            {
                // LX20B: slot 0 is zero, then rows 1 to getInputCount().
                input_limit_period.Set(0, 0);
                for (int j = 1; j < mem.getInputCount() + 1; j++)
                    setInputLimitPeriod(j);
            }
            else if (mem.getInputCount() == 3)
            {
                // Three inputs: each period is 0 when its LX20 checkbox is clear. Otherwise it is
                // the minutes box converted by MinutesToTenMiliSecond.
                input_limit_period.Set(0, (int)(!chkIOInputTBlokadaTymczLX20.Checked ? 0 :
                    Functions.MinutesToTenMiliSecond(nudIOInputTBlokadaCzasLX20.Value)));
                input_limit_period.Set(1, (int)(!chkIOInput1BlokadaTymczLX20.Checked ? 0 :
                    Functions.MinutesToTenMiliSecond(nudIOInput1BlokadaCzasLX20.Value)));
                input_limit_period.Set(2, (int)(!chkIOInput2BlokadaTymczLX20.Checked ? 0 :
                    Functions.MinutesToTenMiliSecond(nudIOInput2BlokadaCzasLX20.Value)));
            }
            else if (mem.getInputCount() == 5)
            {
                // Five inputs: the same LX20 checkbox gates, plus inputs 3 and 4.
                input_limit_period.Set(0, (int)(!chkIOInputTBlokadaTymczLX20.Checked ? 0 :
                    Functions.MinutesToTenMiliSecond(nudIOInputTBlokadaCzasLX20.Value)));
                input_limit_period.Set(1, (int)(!chkIOInput1BlokadaTymczLX20.Checked ? 0 :
                    Functions.MinutesToTenMiliSecond(nudIOInput1BlokadaCzasLX20.Value)));
                input_limit_period.Set(2, (int)(!chkIOInput2BlokadaTymczLX20.Checked ? 0 :
                    Functions.MinutesToTenMiliSecond(nudIOInput2BlokadaCzasLX20.Value)));
                input_limit_period.Set(3, (int)(!chkIOInput3BlokadaTymczLX20.Checked ? 0 :
                    Functions.MinutesToTenMiliSecond(nudIOInput3BlokadaCzasLX20.Value)));
                input_limit_period.Set(4, (int)(!chkIOInput4BlokadaTymczLX20.Checked ? 0 :
                    Functions.MinutesToTenMiliSecond(nudIOInput4BlokadaCzasLX20.Value)));
            }
            else
            {
                // The default branch fills all nine slots from the non-LX20 minute boxes, each
                // gated by its own checkbox.
                input_limit_period.Set(0, (int)(!chkIOInputTBlokadaTymcz.Checked ? 0 :
                    Functions.MinutesToTenMiliSecond(nudIOInputTBlokadaCzas.Value)));
                input_limit_period.Set(1, (int)(!chkIOInput1BlokadaTymcz.Checked ? 0 :
                   Functions.MinutesToTenMiliSecond(nudIOInput1BlokadaCzas.Value)));
                input_limit_period.Set(2, (int)(!chkIOInput2BlokadaTymcz.Checked ? 0 :
                  Functions.MinutesToTenMiliSecond(nudIOInput2BlokadaCzas.Value)));
                input_limit_period.Set(3, (int)(!chkIOInput3BlokadaTymcz.Checked ? 0 :
                  Functions.MinutesToTenMiliSecond(nudIOInput3BlokadaCzas.Value)));
                input_limit_period.Set(4, (int)(!chkIOInput4BlokadaTymcz.Checked ? 0 :
                  Functions.MinutesToTenMiliSecond(nudIOInput4BlokadaCzas.Value)));
                input_limit_period.Set(5, (int)(!chkIOInput5BlokadaTymcz.Checked ? 0 :
                    Functions.MinutesToTenMiliSecond(nudIOInput5BlokadaCzas.Value)));
                input_limit_period.Set(6, (int)(!chkIOInput6BlokadaTymcz.Checked ? 0 :
                    Functions.MinutesToTenMiliSecond(nudIOInput6BlokadaCzas.Value)));
                input_limit_period.Set(7, (int)(!chkIOInput7BlokadaTymcz.Checked ? 0 :
                    Functions.MinutesToTenMiliSecond(nudIOInput7BlokadaCzas.Value)));
                input_limit_period.Set(8, (int)(!chkIOInput8BlokadaTymcz.Checked ? 0 :
                    Functions.MinutesToTenMiliSecond(nudIOInput8BlokadaCzas.Value)));
            }
            // The period array is stored after the count array, both prepared in the same way.
            input_limit_period.PrepareValue();
            mem.SetParam(input_limit_period);

            // bit is cleared so that INPUT_LOCK starts empty and does not carry over INPUT_TYPE
            // bits.
            bit = 0;

            // PX200NB lock bits start at bit 0: row 0 maps to 0x1 and row 2 to 0x4.
            if (mem.getDeviceType() == ENDeviceType.PX200NB)
            {
                i = 0;
                _bit = 1;
                while (i < mem.getInputCount())
                {
                    bit |= inputConfigControlTableControl1.GetBlokadaWlaczona(i) ? _bit : 0;
                    i++;
                    _bit *= 2;
                }
            }
            else if (mem.getInputCount() == 2)
            {
                // With two inputs only rows 1 and 2 set lock bits, 0x2 and 0x4.
                bit |= inputConfigControlTableControl1.GetBlokadaWlaczona(1) ? 0x2 : 0;
                bit |= inputConfigControlTableControl1.GetBlokadaWlaczona(2) ? 0x4 : 0;
            }
            else if (mem.getInputCount() == 4 || mem.getInputCount() == 4)
            {
                // Four inputs: rows 1 to 4 set 0x2 to 0x10.
                bit |= inputConfigControlTableControl1.GetBlokadaWlaczona(1) ? 0x2 : 0;
                bit |= inputConfigControlTableControl1.GetBlokadaWlaczona(2) ? 0x4 : 0;
                bit |= inputConfigControlTableControl1.GetBlokadaWlaczona(3) ? 0x8 : 0;
                bit |= inputConfigControlTableControl1.GetBlokadaWlaczona(4) ? 0x10 : 0;
            }
            else if (mem.getDeviceType() == ENDeviceType.EPX400)
            {
                // Here _bit is reused as the row index (1 to 9), and deolBits is the mask bit. Row
                // 1 sets 0x2 and row 9 sets 0x200.
                _bit = 1;
                deolBits = 2;
                while (_bit < 10)
                {
                    bit |= inputConfigControlTableControl1.GetBlokadaWlaczona(_bit) ? deolBits : 0;
                    _bit++;
                    deolBits *= 2;
                }
            }
            else if (mem.getDeviceType() == ENDeviceType.LX20B)
            {
                // LX20B: rows 1 to getInputCount() set bits 1 upward. With five inputs the highest
                // bit is 0x20.
                _bit = 1;
                deolBits = 2;
                while (_bit < mem.getInputCount()+1)
                {
                    bit |= inputConfigControlTableControl1.GetBlokadaWlaczona(_bit) ? deolBits : 0;
                    _bit++;
                    deolBits *= 2;
                }
            }
            else if (mem.getInputCount() == 3)
            {

                // Three inputs: the lock state comes from the LX20 checkboxes, with T at 0x1.
                bit |= chkIOInputTBlokadaLX20.Checked ? 0x1 : 0;
                bit |= chkIOInput1BlokadaLX20.Checked ? 0x2 : 0;
                bit |= chkIOInput2BlokadaLX20.Checked ? 0x4 : 0;
            }
            else if (mem.getInputCount() == 5)
            {
                // Five inputs: the same LX20 checkboxes are read, plus inputs 3 and 4 at 0x8 and
                // 0x10.
                bit |= chkIOInputTBlokadaLX20.Checked ? 0x1 : 0;
                bit |= chkIOInput1BlokadaLX20.Checked ? 0x2 : 0;
                bit |= chkIOInput2BlokadaLX20.Checked ? 0x4 : 0;
                bit |= chkIOInput3BlokadaLX20.Checked ? 0x8 : 0;
                bit |= chkIOInput4BlokadaLX20.Checked ? 0x10 : 0;
            }
            else
            {
                // The default branch reads nine checkboxes, from input T at 0x1 to input 8 at
                // 0x100.
                bit |= chkIOInputTBlokada.Checked ? 0x1 : 0;
                bit |= chkIOInput1Blokada.Checked ? 0x2 : 0;
                bit |= chkIOInput2Blokada.Checked ? 0x4 : 0;
                bit |= chkIOInput3Blokada.Checked ? 0x8 : 0;
                bit |= chkIOInput4Blokada.Checked ? 0x10 : 0;
                bit |= chkIOInput5Blokada.Checked ? 0x20 : 0;
                bit |= chkIOInput6Blokada.Checked ? 0x40 : 0;
                bit |= chkIOInput7Blokada.Checked ? 0x80 : 0;
                bit |= chkIOInput8Blokada.Checked ? 0x100 : 0;
            }

            // The finished lock mask is cast to uint and stored as INPUT_LOCK.
            Memory.INPUT_LOCK mask2 = new Memory.INPUT_LOCK((uint)bit);
            mem.SetParam(mask2);
            #endregion

            #region OUTPUTS INIT

            // Both output tables have one slot per output. whenInMask and whenInNoNetMask are
            // built again for each output before being stored in its slot.
            OUT_WHEN_IN whenIn = new OUT_WHEN_IN(mem.getOutputCount());
            OUT_WHEN_IN_NO_NET whenInNoNet = new OUT_WHEN_IN_NO_NET(mem.getOutputCount());
            int whenInMask = 0;
            int whenInNoNetMask = 0;
            // inputOffset sets which bit number grid row 0 maps to. With more than two inputs the
            // rows start at bit 0, otherwise at bit 1. The device types listed next always start
            // at bit 1.
            int inputOffset = (mem.getInputCount() > 2) ? 0 : 1;

            // For LX2NB, LX1NB, EPX400 and LX20B, grid row i maps to bit i+1 whatever the input
            // count.
            if (mem.getDeviceType() == ENDeviceType.LX2NB ||
                            mem.getDeviceType() == ENDeviceType.LX1NB ||
                            mem.getDeviceType() == ENDeviceType.EPX400 ||
                            mem.getDeviceType() == ENDeviceType.LX20B)
                inputOffset = 1;

            // Only when the Sab inputs checkbox is set, each input row's column-1 value is looked
            // up in bsOutputs. SetMaskWhen then updates both masks by ref for bit i+inputOffset.
            // The grid needs at least getInputCount() rows, or Rows[i] throws.
            if (this.chkIOOutputSabInputs.Checked)
            {
                for (i = 0; i < mem.getInputCount(); i++)
                {
                    int index = bsOutputs.IndexOf(dgvIOOutputSab.Rows[i].Cells[1].Value);

                    SetMaskWhen(index, ref whenInMask, ref whenInNoNetMask, i + inputOffset);
                }
            }
            // Slot 0 is written even when the checkbox is clear, and in that case both masks are
            // 0.
            whenIn.Set(0, whenInMask);
            whenInNoNet.Set(0, whenInNoNetMask);

            if (mem.getOutputCount() > 1)
            {
                // The masks are reset so that Aux1 does not inherit the Sab bits.
                whenInMask = 0;
                whenInNoNetMask = 0;
                // The Aux1 grid is read the same way as the Sab grid, with the same inputOffset.
                if (this.chkIOOutputAux1Inputs.Checked)
                {
                    for (i = 0; i < mem.getInputCount(); i++)
                    {
                        int index = bsOutputs.IndexOf(dgvIOOutputAux1.Rows[i].Cells[1].Value);

                        SetMaskWhen(index, ref whenInMask, ref whenInNoNetMask, i + inputOffset);
                    }
                }
                whenIn.Set(1, whenInMask);
                whenInNoNet.Set(1, whenInNoNetMask);
            }
            // The Aux2 slot exists only with three or more outputs, so it is built only then.
            if (mem.getOutputCount() > 2)
            {
                // The masks are reset again so that Aux2 starts empty.
                whenInMask = 0;
                whenInNoNetMask = 0;
                if (this.chkIOOutputAux2Inputs.Checked)
                {
                    for (i = 0; i < mem.getInputCount(); i++)
                    {
                        int index = bsOutputs.IndexOf(dgvIOOutputAux2.Rows[i].Cells[1].Value);

                        SetMaskWhen(index, ref whenInMask, ref whenInNoNetMask, i + inputOffset);
                    }
                }
                whenIn.Set(2, whenInMask);
                whenInNoNet.Set(2, whenInNoNetMask);
            }

            // Both tables are prepared only after every output slot has been set.
            whenIn.PrepareValue();
            whenInNoNet.PrepareValue();

            mem.SetParam(whenIn);
            mem.SetParam(whenInNoNet);
            #endregion

            #region OUTPUTS NOTIFICATION
            // The notification table is sized by output count and event count. Each grid row
            // addresses one event.
            Memory.OUTPUT_NOTIFICATION outnotify = new Memory.OUTPUT_NOTIFICATION(
               (byte)mem.getOutputCount(), mem.getEventCount());

            foreach (DataGridViewRow row in dgvOutputsControl.Rows)
            {
                // The event id is unboxed with an int cast, which throws if the cell holds a value
                // of another type.
                var evcon = (int)row.Cells[colOutputsControlID.Index].Value;

                // Column 1 holds the choice for output 0. Its index in _bsOutputsControl is mapped
                // to a byte: 0 gives 0, 1 gives 0x2, 2 gives 0x3, and any other index, including a
                // negative one, gives 0x1.
                var index = _bsOutputsControl.IndexOf(row.Cells[1].Value);
                //make bitmask
                byte mask = (byte)(index == 0 ? 0 :
                  index == 1 ? 0x2 :
                  index == 2 ? 0x3 : 0x1);
                #region OUTPUT 0
                outnotify.SetOutNotification(evcon, 0, mask);
                #endregion

                #region OUTPUT 1
                // Column 2 is read for output 1 only when a second output exists, using the same
                // index-to-mask mapping.
                if (mem.getOutputCount() > 1)
                {
                    index = _bsOutputsControl.IndexOf(row.Cells[2].Value);
                    //make bitmask
                    mask = (byte)(index == 0 ? 0 :
                      index == 1 ? 0x2 :
                      index == 2 ? 0x3 : 0x1);

                    outnotify.SetOutNotification(evcon, 1, mask);

                }
                #endregion

                #region OUTPUT 2
                // Column 3 is read for output 2 only with three or more outputs.
                if (mem.getOutputCount() > 2)
                {
                    index = _bsOutputsControl.IndexOf(row.Cells[3].Value);
                    //make bitmask
                    mask = (byte)(index == 0 ? 0 :
                      index == 1 ? 0x2 :
                      index == 2 ? 0x3 : 0x1);

                    outnotify.SetOutNotification(evcon, 2, mask);
                }
                #endregion

            }
          
            // The notification table is stored once every row has been applied, followed by its
            // single timeout from the seconds box.
            outnotify.PrepareValue();
            mem.SetParam(outnotify);
            // The timeout is converted with SecondToTenMiliSecond and is independent of the
            // per-event masks.
            mem.SetParam(new Memory.OUTPUT_NOTIFICATION_TIMEOUT(
                Functions.SecondToTenMiliSecond(nudOutputsControlTimer.Value)));

            #endregion

            #region OUTPUTS DELAY
            // Each output's delay comes from its own seconds box, converted by
            // SecondToTenMiliSecond. Outputs 1 and 2 are set only when they exist.
            OUTPUT_DELAY out_dly = new OUTPUT_DELAY(mem.getOutputCount());
            out_dly.Set(0,
                (int)Functions.SecondToTenMiliSecond(nudIOSabotaz.Value));
            if (mem.getOutputCount() > 1)
                out_dly.Set(1,
                (int)Functions.SecondToTenMiliSecond(nudIOWyjscieDod.Value));
            if (mem.getOutputCount() > 2)
                out_dly.Set(2,
                    (int)Functions.SecondToTenMiliSecond(nudIOWyjscieDod2.Value));

            out_dly.PrepareValue();
            mem.SetParam(out_dly);
            #endregion

            #region CLIP ACTIONS
            // CLIP actions are written only for devices with a GSM modem. Without one, no
            // CLIPACTION parameters are stored at all.
            if (mem.hasGSMModem())
            {
                // PX200NB reads every CLIP text box of each enabled output. The other devices read
                // only the first box of each output.
                if (mem.getDeviceType() == ENDeviceType.PX200NB)
                {
                    ArrayList numbers = new ArrayList();
                    IEnumerable<TextBox> TxtSab = this.txtRowsIOOutputSabCLIP;
                    IEnumerable<TextBox> TxtOut = this.txtRowsIOOutputAux1CLIP;
                    IEnumerable<TextBox> TxtOut2 = this.txtRowsIOOutputAux2CLIP;
                    // preparing numbers for memory
                    if (this.chkIOOutputSabCLIP.Checked)
                    {
                        // An empty box i stands in as "A" plus a two-digit index; for example, an
                        // empty box 3 becomes "A03". Every box therefore yields exactly one entry,
                        // and order follows the boxes.
                        i = 0;
                        foreach (TextBox tx in TxtSab)
                        {
                            if (string.IsNullOrEmpty(tx.Text))
                                numbers.Add("A" + i.ToString("d2"));
                            else
                                numbers.Add(tx.Text);
                            i++;
                        }
                    }
                    // Aux1 boxes use the "B" prefix, so an empty first box becomes "B00".
                    if (this.chkIOOutputAux1CLIP.Checked)
                    {
                        i = 0;
                        foreach (TextBox tx in TxtOut)
                        {
                            if (string.IsNullOrEmpty(tx.Text))
                                numbers.Add("B" + i.ToString("d2"));
                            else
                                numbers.Add(tx.Text);
                            i++;
                        }
                    }
                    // Aux2 boxes, prefix "C", are read only when a third output exists and its
                    // checkbox is set.
                    if ((mem.getOutputCount() > 2) && this.chkIOOutputAux2CLIP.Checked)
                    {
                        i = 0;
                        foreach (TextBox tx in TxtOut2)
                        {
                            if (string.IsNullOrEmpty(tx.Text))
                                numbers.Add("C" + i.ToString("d2"));
                            else
                                numbers.Add(tx.Text);
                            i++;
                        }
                    }

                    // Numbers and actions are sized by the same count, so entry k of one matches
                    // entry k of the other.
                    var clipact_number = new CLIPACTION_NUMBERS((ushort)numbers.Count);
                    var clipact_action = new CLIPACTION_ACTION((ushort)numbers.Count);

                    // clip_index advances once per number, which keeps each action element aligned
                    // with the number just set.
                    var clip_index = 0;
                    foreach (string number in numbers)
                    {
                        // Numbers are appended in list order. No de-duplication happens in this
                        // branch, so text repeated in two boxes gives two entries.
                        clipact_number.Set(number);
                        // The first pass only counts matching boxes, so that s_list_elem can be
                        // sized before it is filled.
                        ushort no = 0;
                        if (this.chkIOOutputSabCLIP.Checked)
                        {
                            i = 0;
                            foreach (TextBox tx in TxtSab)
                            {
                                // A box matches either by its text or by its placeholder, so an
                                // empty box matches only its own "Axx" entry.
                                if (number == tx.Text) { no += 1; }
                                else if (number == ("A" + i.ToString("d2"))) { no += 1; }
                                i++;
                            }
                        }

                        if (this.chkIOOutputAux1CLIP.Checked)
                        {
                            i = 0;
                            foreach (TextBox tx in TxtOut)
                            {
                                if (number == tx.Text) { no += 1; }
                                else if (number == ("B" + i.ToString("d2"))) { no += 1; }
                                i++;
                            }
                        }
                        if ((mem.getOutputCount() > 2) && this.chkIOOutputAux2CLIP.Checked)
                        {
                            i = 0;
                            foreach (TextBox tx in TxtOut2)
                            {
                                if (number == tx.Text) { no += 1; }
                                else if (number == ("C" + i.ToString("d2"))) { no += 1; }
                                i++;
                            }
                        }
                        // The list holds no elements of one byte each, one per box that uses this
                        // number.
                        var list = new s_list_elem(no, 1);

                        // no is reset and reused as the write position. The second pass walks the
                        // boxes in the same order and with the same tests as the count, so it
                        // fills exactly the no slots counted.
                        no = 0;

                        if (this.chkIOOutputSabCLIP.Checked)
                        {
                            i = 0;
                            foreach (TextBox tx in TxtSab)
                            {
                                if (number == tx.Text)
                                {
                                    // Output index 0 is recorded for each Sab box that matches.
                                    // For example, if Sab and Aux1 boxes both hold "500", that
                                    // number's list is [0, 1].
                                    list.Set(no++, new byte[] { 0 });
                                }
                                else if (number == ("A" + i.ToString("d2")))
                                {
                                    list.Set(no++, new byte[] { 0 });
                                }
                                i++;
                            }
                        }

                        if (this.chkIOOutputAux1CLIP.Checked)
                        {
                            i = 0;
                            foreach (TextBox tx in TxtOut)
                            {
                                if (number == tx.Text)
                                {
                                    // Aux1 matches record output index 1, after any Sab entries.
                                    list.Set(no++, new byte[] { 1 });
                                }
                                else if (number == ("B" + i.ToString("d2")))
                                {
                                    list.Set(no++, new byte[] { 1 });
                                }
                                i++;
                            }
                        }

                        if ((mem.getOutputCount() > 2) && this.chkIOOutputAux2CLIP.Checked)
                        {
                            i = 0;
                            foreach (TextBox tx in TxtOut2)
                            {
                                if (number == tx.Text)
                                {
                                    // Aux2 matches record output index 2, last in the list.
                                    list.Set(no++, new byte[] { 2 });
                                }
                                else if (number == ("C" + i.ToString("d2")))
                                {
                                    list.Set(no++, new byte[] { 2 });
                                }
                                i++;
                            }
                        }
                        // The action list is stored at the position of its number, then the index
                        // advances.
                        clipact_action.setElem(clip_index++, list);
                    }
                    // Both tables are prepared and stored only after every number has its action
                    // list.
                    clipact_number.PrepareValue();
                    mem.SetParam(clipact_number);


                    clipact_action.PrepareValue();
                    mem.SetParam(clipact_action);

                }
                else
                {
                    // Only the first box of each enabled output is used. Contains skips a number
                    // already added, so Sab and Aux1 both set to "500" give one entry whose list
                    // is [0, 1]. Empty text is not replaced here, so an empty box adds "".
                    ArrayList numbers = new ArrayList();
                    //preparing numbers for memory

                    if (this.chkIOOutputSabCLIP.Checked &&
                        !numbers.Contains(this.txtRowsIOOutputSabCLIP[0].Text))
                        numbers.Add(this.txtRowsIOOutputSabCLIP[0].Text);

                    if (this.chkIOOutputAux1CLIP.Checked &&
                        !numbers.Contains(this.txtRowsIOOutputAux1CLIP[0].Text))
                        numbers.Add(this.txtRowsIOOutputAux1CLIP[0].Text);

                    if ((mem.getOutputCount() > 2) && this.chkIOOutputAux2CLIP.Checked &&
                        !numbers.Contains(this.txtRowsIOOutputAux2CLIP[0].Text))
                        numbers.Add(this.txtRowsIOOutputAux2CLIP[0].Text);

                    // Both tables are sized by the de-duplicated count.
                    var clipact_number = new CLIPACTION_NUMBERS((ushort)numbers.Count);
                    var clipact_action = new CLIPACTION_ACTION((ushort)numbers.Count);

                    int clip_index = 0;
                    //making _clipact_action memory structures

                    foreach (string number in numbers)
                    {
                        clipact_number.Set(number);
                        ushort no = 0;
                        // The same three tests run twice: once to count the outputs using this
                        // number, once to fill the list in Sab, Aux1, Aux2 order.
                        if (this.chkIOOutputSabCLIP.Checked && number == this.txtRowsIOOutputSabCLIP[0].Text)
                        {
                            no++;
                        }

                        if (this.chkIOOutputAux1CLIP.Checked && number == this.txtRowsIOOutputAux1CLIP[0].Text)
                        {
                            no++;
                        }

                        if ((mem.getOutputCount() > 2) && this.chkIOOutputAux2CLIP.Checked && number == this.txtRowsIOOutputAux2CLIP[0].Text)
                        {
                            no++;
                        }
                        // The list is sized to the count just taken, and at most three elements
                        // are possible.
                        var list = new s_list_elem(no, 1);

                        no = 0;

                        // Output indexes 0, 1 and 2 are written in a fixed order, so the list is
                        // always ascending.
                        if (this.chkIOOutputSabCLIP.Checked && number == this.txtRowsIOOutputSabCLIP[0].Text)
                        {
                            list.Set(no++, new byte[] { 0 });
                        }

                        if (this.chkIOOutputAux1CLIP.Checked && number == this.txtRowsIOOutputAux1CLIP[0].Text)
                        {
                            list.Set(no++, new byte[] { 1 });
                        }

                        if ((mem.getOutputCount() > 2) && this.chkIOOutputAux2CLIP.Checked && number == this.txtRowsIOOutputAux2CLIP[0].Text)
                        {
                            list.Set(no++, new byte[] { 2 });
                        }
                        clipact_action.setElem(clip_index++, list);
                    }
                    // The non-PX200NB tables are prepared and stored in the same order as in the
                    // PX200NB branch.
                    clipact_number.PrepareValue();
                    mem.SetParam(clipact_number);


                    clipact_action.PrepareValue();
                    mem.SetParam(clipact_action);
                }
            }
            #endregion

            #region GSM

            // The SMS configuration is built only for devices with a GSM modem.
            if (mem.hasGSMModem())
            {
                List<Memory.PhoneNumberNamePair> phoneNumberNotify = null;
                List<string> smsmessages = new List<string>();
                List<Memory.s_pair> _smstest = new List<s_pair>();
                // ConvertAll over a zero-filled array of length getEventCount() gives one separate
                // empty list per event, so no slot is null.
                List<Memory.s_pair>[] smsevents = Array.ConvertAll(new int[mem.getEventCount()], _ => new List<Memory.s_pair>());
                // One status word per event, filled later by PrepareSMSStatuses.
                ushort[] smsstatus = new ushort[mem.getEventCount()];

                // The message list starts with an empty string at index 0, before the helpers add
                // any texts.
                smsmessages.Add("");

                // In extended SMS mode, the recipients passed on are the group names with empty
                // numbers. Otherwise the configured PhoneNumberNotify list itself is passed.
                if (this._appSettings._isSMSExtOn)
                {
                    phoneNumberNotify = new List<PhoneNumberNamePair>();
                    foreach (Memory.ExtGroup grp in this._lxConfiguration.ExtGroupNotify)
                    {
                        phoneNumberNotify.Add(new Memory.PhoneNumberNamePair(grp.getName(), ""));
                    }
                }
                else phoneNumberNotify = _lxConfiguration.PhoneNumberNotify;

                // PrepareSMSNotifications fills smsmessages, smsevents and _smstest in place. It
                // works from the device's event table, and its second argument is true only when a
                // third output exists.
                this.PrepareSMSNotifications(LxDevice.getEvtConTableForDevice(mem.getDeviceType(), false),
                    (mem.getOutputCount() > 2), phoneNumberNotify, smsmessages, smsevents, _smstest);
                // The list returned by PrepareSMSStatuses replaces smsmessages, and smsstatus is
                // filled by it. Everything below uses that returned list.
                smsmessages = this.PrepareSMSStatuses(smsmessages, smsstatus);

                // smsn is filled only in the non-extended branch, so in extended mode
                // USERSMS_NUMBERS is built from an empty list.
                ArrayList smsn = new ArrayList();
                if (this._appSettings._isSMSExtOn)
                {//konfigurator SMS
                    // Users, groups and RS messages are collected separately, then serialized
                    // together into one extra-data block.
                    Memory.ExtsmsCfgUsers usr =  new ExtsmsCfgUsers();
                    Memory.ExtsmsCfgGroups grp = new ExtsmsCfgGroups();
                    Memory.ExtsmscfgRsMessages msg = new ExtsmscfgRsMessages();
                    // The ignore time is 0 when its checkbox is clear. Otherwise it is the seconds
                    // box converted by SecondToTenMiliSecond.
                    uint wait = chkSMSForwardRS232ExtIgnore.Checked ?
                        Functions.SecondToTenMiliSecond(this.nudSMSForwardRS232ExtIgnore.Value) : 0;
                    //users
                    foreach(Memory.PhoneNumberNamePair nm in this._lxConfiguration.PhoneNumberNotify)
                    {
                        // Users are added in PhoneNumberNotify order, and their positions are what
                        // searchForUser returns for the groups below.
                        var usrItem = new ExtsmsCfgUser(nm.Number, nm.Name);
                        usr.Add(usrItem);
                    }
                    //groups
                    foreach(Memory.ExtGroup gt in this._lxConfiguration.ExtGroupNotify)
                    {//foreach group
                        //get users in group with preparing index array
                        List<ExtUser> usrsl = gt.getUsers();
                        // A group entry has one slot per member. Each slot holds the index
                        // searchForUser returns for the member's name, cast to byte, so the users
                        // must be added before the groups.
                        var grpItem = new ExtsmsCfgGroup(gt.getName(), usrsl.Count);
                        for(i = 0; i < usrsl.Count; i++)
                        {//for each user in group
                            //check for user name in tables and assign index
                            int ind = usr.searchForUser(usrsl[i].getName());
                            grpItem.setIndex(i, (byte)ind);
                        }
                        grp.Add(grpItem);
                    }
                    //messages
                    foreach(DataGridViewRow row in this.dgvSMSForwardRS232Ext.Rows)
                    {
                        // The filter, destination group and outgoing text are read from the first
                        // three columns as formatted strings.
                        string fltstr = row.Cells[0].FormattedValue.ToString();
                        string dststr = row.Cells[1].FormattedValue.ToString();
                        string outstr = row.Cells[2].FormattedValue.ToString();
                        // The filter is converted by convertToBytes with 9 as its second argument.
                        // A null result drops the whole row.
                        byte[] inputFilter = this.txtBoxBinaryHelper.convertToBytes(fltstr, 9);
                        if(inputFilter != null)
                        {//filter converted to byte array
                            // The destination is the group index from searchForGroup. The message
                            // index comes from Functions.InsertTextToArray on smsmessages, so RS
                            // message texts join the list before USERSMS_MESSAGES is built below.
                            byte dst = (byte)grp.searchForGroup(dststr);
                            byte smsIndex = (byte)Functions.InsertTextToArray(smsmessages, outstr);
                            var msgItem = new ExtsmscfgRsMessage((byte)inputFilter.Length,
                                inputFilter, dst, smsIndex);
                            msg.Add(msgItem);
                        }
                    }
                    // Users, groups, messages and the wait time are serialized into one byte
                    // array, stored as extra data of type LX_EXT_PX100_1N.
                    byte[] nwdt = ExtSmsCfg.serialize(usr, grp, msg, wait);
                    mem.setSMSExtExtraData(nwdt, Memory.Device.SMS_DATA_TYPE.LX_EXT_PX100_1N);
                }
                else
                {//konfigurator PX100
                    
                    // Outside extended mode, the numbers come straight from phoneNumberNotify in
                    // list order.
                    foreach (var ph in phoneNumberNotify)
                        smsn.Add(ph.Number);
                }
                // The numbers, messages, per-event config and per-event status are each prepared
                // and stored in turn.
                USERSMS_NUMBERS sms_n = new USERSMS_NUMBERS(smsn);
                sms_n.PrepareValue();
                mem.SetParam(sms_n);

                // smsmessages now holds the leading empty entry, the helper texts and any RS texts
                // added above.
                USERSMS_MESSAGES sms_m = new USERSMS_MESSAGES(smsmessages);
                sms_m.PrepareValue();
                mem.SetParam(sms_m);

                USERSMS_CONFIG smscfg = new USERSMS_CONFIG(smsevents);
                smscfg.PrepareValue();
                mem.SetParam(smscfg);

                USERSMS_STATUS smsstat = new USERSMS_STATUS(smsstatus);
                smsstat.PrepareValue();
                mem.SetParam(smsstat);

                // The test period is taken as TotalSeconds of the time picker, so 1 h 30 min gives
                // 5400. It is 0 when the checkbox for the active mode is clear.
                decimal wartosc;
                if (this._appSettings._isSMSExtOn)
                    wartosc = chkSMSEventsUserSMSTestExt.Checked ?
                        (decimal)this.dtpSMSEventsUserSMSTestExt.Value.TotalSeconds : new decimal(0);
                else
                    wartosc = chkSMSEventsUserSMSTest.Checked ?
                        (decimal)this.dtpSMSEventsUserSMSTest.Value.TotalSeconds : new decimal(0);
                mem.SetParam(new Memory.USERSMS_TEST_TIMEOUT(Functions.SecondToTenMiliSecond(wartosc)));

                // The test-SMS entries gathered by PrepareSMSNotifications are stored as their own
                // parameter.
                USERTESTSMS_CONFIG sms_test = new USERTESTSMS_CONFIG();
                sms_test.Set(_smstest);
                sms_test.PrepareValue();
                mem.SetParam(sms_test);
            }
            #endregion

            #region INPUT TEST
            
            // Checked test inputs become bits. Item i sets bit i+testOffset, so with two inputs
            // item 0 sets 0x2.
            uint tmp = 0;            
            int testOffset = (mem.getInputCount() > 2) ? 0 : 1;
            for (i = 0; i < this.cblInputTestsInputs.Items.Count; i++)
                if (this.cblInputTestsInputs.GetItemChecked(i))
                    tmp |= (uint)1 << (i+testOffset);
            // Test outputs use no offset: item i sets bit i.
            uint tmpout = 0;
            for (i = 0; i < this.cblInputTestsOutputs.Items.Count; i++)
                if (this.cblInputTestsOutputs.GetItemChecked(i))
                    tmpout |= (uint)1 << i;
            // Both masks are computed for every device but stored only when mem.hasTests() is
            // true, together with the period and duration.
            if (mem.hasTests())
            {
                mem.SetParam(new INPUT_TEST_INPUTS(tmp));
                mem.SetParam(new Memory.INPUT_TEST_OUTPUTS(tmpout));

                mem.SetParam(new Memory.INPUT_TEST_PERIOD(
                   Functions.SecondToTenMiliSecond(this.nuTestInputsPeriod.Value)));

                mem.SetParam(new Memory.INPUT_TEST_DURATION(
                   Functions.SecondToTenMiliSecond(this.nuTestInputsDuration.Value)));
            }

            #endregion

            // EPX400 maps get no event options, translation table, power-loss delay or sleep
            // voltage from this method.
            if (mem.getDeviceType() != ENDeviceType.EPX400)
            {
                #region EVENT TABLE
                // The translation table is produced by the map itself and stored before the event
                // options.
                mem.SetParam(mem.prepareTranslationTable());

                Memory.EVENT_OPTIONS evoptions = new Memory.EVENT_OPTIONS(mem.getEventCount());
                foreach (DataGridViewRow dgvr in dgvMonitoring.Rows)
                {

                    // Cells 6 and 7 hold the event id and its opposite id. They are unboxed with
                    // int casts, which throw for other cell types.
                    int id = (int)dgvr.Cells[6].Value;
                    int idopp = (int)dgvr.Cells[7].Value;
                    // The event's option byte comes from cells 1, 3 and 5, and the opposite's from
                    // cells 2, 4 and 5. Cell 5 feeds both.
                    byte opt = (byte)EventOptMask((bool)dgvr.Cells[1].Value,
                        (bool)dgvr.Cells[3].Value, (bool)dgvr.Cells[5].Value);
                    byte optopp = (byte)EventOptMask((bool)dgvr.Cells[2].Value,
                        (bool)dgvr.Cells[4].Value, (bool)dgvr.Cells[5].Value);


                    evoptions.Set(id, opt);
                    // When both ids are the same, only the first byte is written, so optopp cannot
                    // overwrite opt.
                    if (idopp != id)
                    {
                        evoptions.Set(idopp, optopp);
                    }
                }
                evoptions.PrepareValue();
                mem.SetParam(evoptions);

                #endregion

                #region DEVICE POWER

                // The power-loss delay comes from the seconds box and is stored for every
                // non-EPX400 device.
                mem.SetParam(new Memory.POWERLOST_DELAY(Functions.SecondToTenMiliSecond(nudMonitPowerLoss.Value)));

                // The sleep voltage is rounded to one decimal place and multiplied by 1000.
                // Decimal Math.Round rounds halves to even, so 11.85 becomes 11.8 and is stored as
                // 11800. An unchecked box stores 0.
                if (chkMonitPowerVoltageSleep.Checked)
                    mem.SetParam(new Memory.DEVICE_SLEEP_VOLTAGE((ushort)(Math.Round(this.nudMonitPowerVoltageSleep.Value, 1) * 1000)));
                else
                    mem.SetParam(new Memory.DEVICE_SLEEP_VOLTAGE((ushort)0));
                #endregion
            }

            #region ADVANCED WATCHDOG
            // Both watchdog timeouts come from minute boxes by default.
            uint gprs_tout = Functions.MinutesToTenMiliSecond(nudAdvWatchGPRSReset.Value);
            uint gsm_tout = Functions.MinutesToTenMiliSecond(nudAdvWatchGSMReset.Value);

            // WatchDogOption receives nine flags: modem reset, device reset, three output choices,
            // three per-output no-server flags, and whether the device is an EPX400.
            uint gprs_opt = WatchDogOption(chkAdvWatchGPRSResetModem.Checked,
                chkAdvWatchGPRSResetDevice.Checked, chkAdvWatchGPRSWyjSab.Checked,
                chkAdvWatchGPRSWyjDod.Checked, chkAdvWatchGPRSWyjDod2.Checked,
                chkIOOutputSabNoServ.Checked, chkIOOutputAux1NoServ.Checked,
                chkIOOutputAux2NoServ.Checked, mem.getDeviceType() == ENDeviceType.EPX400);

            uint gsm_opt = WatchDogOption(chkAdvWatchGSMResetModem.Checked,
                chkAdvWatchGSMResetDevice.Checked, chkAdvWatchGSMWyjSab.Checked,
                chkAdvWatchGSMWyjDod.Checked, chkAdvWatchGSMWyjDod2.Checked,
                chkIOOutputSabNoGSM.Checked, chkIOOutputAux1NoGSM.Checked,
                chkIOOutputAux2NoGSM.Checked, mem.getDeviceType() == ENDeviceType.EPX400);

            // For EPX400 the timeouts from epxController replace the form values, and its option
            // bits are ORed into those computed from the form.
            if (mem.getDeviceType() == ENDeviceType.EPX400)
            {
                gprs_tout = epxController.GprsWatchdogTimeout;
                gsm_tout = epxController.GsmWatchdogTimeout;
                gprs_opt |= epxController.GprsWatchdogOptions;
                gsm_opt |= epxController.GsmWatchdogOptions;
            }

            // The timeouts and options are stored as four separate parameters.
            var gprst = new GPRS_WATCHDOG_TIMEOUT(gprs_tout);
            var gsmt = new GSM_WATCHDOG_TIMEOUT(gsm_tout);

            var gprso = new GPRS_WATCHDOG_OPTIONS(gprs_opt);
            var gsmo = new GSM_WATCHDOG_OPTIONS(gsm_opt);
            mem.SetParam(gprst);
            mem.SetParam(gsmt);
            mem.SetParam(gprso);
            mem.SetParam(gsmo);
            #endregion

            #region PARTITION INIT

            // LX2NB, LX1NB and LX20B share one partition numbering. Every other device follows the
            // PX200 table layout.
            bool isLx20 = mem.getDeviceType() == ENDeviceType.LX2NB
                || mem.getDeviceType() == ENDeviceType.LX1NB
                || mem.getDeviceType() == ENDeviceType.LX20B;

            bool isTablePx200 = !isLx20;

            // inCount is the arm-input combo index that stands for input 0. Two inputs give 3, or
            // 4 on an LX20 device; nine inputs give 9.
            int inCount = mem.getInputCount() <= 2 ? mem.getInputCount() + 1 : mem.getInputCount();
            if (isLx20)
                inCount++;

            // There are always two partitions, whatever the device type.
            PART_LOGIC part_logic = new PART_LOGIC((int)(2));
            // Index 0 means no arm input. The index equal to inCount stores input 0, and any other
            // index is stored as it is. With inCount 3, index 3 stores 0 and index 1 stores 1.
            if (cmbexIOPart1ArmInput.SelectedIndex > 0)
            {
                var inp = cmbexIOPart1ArmInput.SelectedIndex == inCount
                    ? 0 : cmbexIOPart1ArmInput.SelectedIndex;

                part_logic.setInput(0, inp);
            }
            else part_logic.setInputNone(0);

            // Partition 2 uses the same mapping, against the same inCount.
            if (cmbexIOPart2ArmInput.SelectedIndex > 0)
            {
                var inp = cmbexIOPart2ArmInput.SelectedIndex == inCount
                    ? 0 : cmbexIOPart2ArmInput.SelectedIndex;

                part_logic.setInput(1, inp);
            }
            else part_logic.setInputNone(1);

            part_logic.PrepareValue();
            mem.SetParam(part_logic);

            // A disabled delay box stores 0 rather than its value.
            PART_EXIT_DELAY part_exit = new PART_EXIT_DELAY((int)(2));
            if (nudIOPart1ArmDelay.Enabled)
                part_exit.Set(0, (int)Functions.SecondToTenMiliSecond(nudIOPart1ArmDelay.Value));
            else
                part_exit.Set(0, 0);
            if (nudIOPart2ArmDelay.Enabled)
                part_exit.Set(1, (int)Functions.SecondToTenMiliSecond(nudIOPart2ArmDelay.Value));
            else
                part_exit.Set(1, 0);
            part_exit.PrepareValue();
            mem.SetParam(part_exit);

            // Entry delays follow the same enabled-or-zero rule as exit delays.
            PART_ENTRY_DELAY part_entry = new PART_ENTRY_DELAY((int)(2));
            if (nudIOPart1DisarmDelay.Enabled)
                part_entry.Set(0, (int)Functions.SecondToTenMiliSecond(nudIOPart1DisarmDelay.Value));
            else
                part_entry.Set(0, 0);
            if (nudIOPart2DisarmDelay.Enabled)
                part_entry.Set(1, (int)Functions.SecondToTenMiliSecond(nudIOPart2DisarmDelay.Value));
            else
                part_entry.Set(1, 0);
            part_entry.PrepareValue();
            mem.SetParam(part_entry);

            // Each partition's input mask is stored in its own slot.
            PART_INPUTS part_inputs = new PART_INPUTS((int)(2));

            // A disabled list stores an empty mask for the partition.
            if (chklstIOPart1Inputs.Enabled)
            {
                int ppart1i = 0;

                // On PX200 tables with more than two items the last item is left out of the loop.
                // With four items, items 0 to 2 set 0x2, 0x4 and 0x8.
                int size0 = chklstIOPart1Inputs.Items.Count;
                if (size0 > 2)
                {
                    //wyrzucamy ostatni input
                    if (isTablePx200)
                        size0--;
                }
                for (i = 0; i < size0; i++)
                    if (chklstIOPart1Inputs.GetItemChecked(i))
                        ppart1i |= 1 << (1 + i);
                // The left-out last item sets bit 0, so in the four-item example item 3 sets 0x1.
                // LX20 lists never shorten, so this step is skipped for them.
                if (size0 < chklstIOPart1Inputs.Items.Count)
                    if (chklstIOPart1Inputs.GetItemChecked(chklstIOPart1Inputs.Items.Count - 1))
                        if (isTablePx200)
                            ppart1i |= 1;
                part_inputs.Set(0, ppart1i);
            }
            else part_inputs.Set(0, 0);


            // Partition 2 uses the same shortening and bit-0 rule on its own list.
            if (chklstIOPart2Inputs.Enabled)
            {
                int ppart1i = 0;

                int size0 = chklstIOPart2Inputs.Items.Count;
                if (size0 > 2)
                {
                    //wyrzucamy ostatni input
                    if (isTablePx200)
                        size0--;
                }
                for (i = 0; i < size0; i++)
                    if (chklstIOPart2Inputs.GetItemChecked(i))
                        ppart1i |= 1 << (1 + i);
                if (size0 < chklstIOPart2Inputs.Items.Count)
                    if (chklstIOPart2Inputs.GetItemChecked(chklstIOPart2Inputs.Items.Count - 1))
                        if (isTablePx200)
                            ppart1i |= 1;
                part_inputs.Set(1, ppart1i);
            }
            else part_inputs.Set(1, 0);

            part_inputs.PrepareValue();
            mem.SetParam(part_inputs);


            // Both partitions' delayed inputs are ORed into the single pdinps mask.
            uint pdinps = 0;
            // p is the item that maps to bit 0. It is the last item, raised to at least 2. On LX20
            // devices it is Count+1, beyond the loop, so every item i there sets bit 1+i.
            int p = chklstIOPart1InputsDelayed.Items.Count - 1;
            if (p < 2) p = 2;
            if (isLx20)
                p = chklstIOPart1InputsDelayed.Items.Count + 1;
            // With four items on a PX200 table, p is 3: item 3 sets 0x1 and items 0 to 2 set 0x2
            // to 0x8. With two items p becomes 2, no item matches it, and the items set 0x2 and
            // 0x4.
            for (i = 0; i < chklstIOPart1InputsDelayed.Items.Count; i++)
            {
                // An item counts only if it is Enabled and among the checked items.
                var l = chklstIOPart1InputsDelayed.Items[i] as Forms.Controls.CheckedListBoxEx.CheckedListBoxItem;
                if (l.Enabled)
                    if (chklstIOPart1InputsDelayed.CheckedItems.Contains(l))
                    {
                        if (i == p) //wejscia 1N i wejscie 0 na bitach 0 i podzialie na czesici
                            pdinps |= 1;
                        else
                            pdinps |= (uint)1 << (1 + i);
                    }
            }


            // Partition 2 recomputes p from its own list and adds its bits to the same mask.
            p = chklstIOPart2InputsDelayed.Items.Count - 1;
            if (p < 2) p = 2;
            if (isLx20)
                p = chklstIOPart2InputsDelayed.Items.Count + 1;
            for (i = 0; i < chklstIOPart2InputsDelayed.Items.Count; i++)
            {
                var l = chklstIOPart2InputsDelayed.Items[i] as Forms.Controls.CheckedListBoxEx.CheckedListBoxItem;
                if (l.Enabled)
                    if (chklstIOPart2InputsDelayed.CheckedItems.Contains(l))
                    {
                        if (i == p) //wejscia 1N i wejscie 0 na bitach 0 i podzialie na czesici
                            pdinps |= 1;
                        else
                            pdinps |= (uint)1 << (1 + i);
                    }
            }

            // The combined delayed-input mask is stored once.
            var pdi = new Memory.PARTITION_DELAYED_INPUT(pdinps);
            mem.SetParam(pdi);

            // The options are prepared with no Set calls, so they hold whatever PARTITION_OPTIONS
            // starts with.
            var part_options = new Memory.PARTITION_OPTIONS((int)2);
            part_options.PrepareValue();
            mem.SetParam(part_options);
            #endregion

            #region SMS FORWARDING
            // The forwarding tables are written only when the device has a GSM modem.
            if (mem.hasGSMModem())
            {
                // The forward numbers are stored first, because both pair lists below look up
                // indexes in sms_n.
                var smss_n = PrepareSMSForwardNumbers(true);
                var sms_n = new Memory.SMSFORWARD_NUMBERS(smss_n);
                sms_n.PrepareValue();
                mem.SetParam(sms_n);

                ArrayList smsf = new ArrayList();
                //build sms forward structures
                if (this._appSettings._isSMSExtOn)
                {
                    // Extended mode pairs a sender number index with a group index from
                    // ExtGroupNotify.
                    foreach (DataGridViewRow row in dgvSMSForwardExt.Rows)
                    {
                        smsf.Add(new s_pair_t(
                            (ushort)sms_n.GetIndex(row.Cells[0].Value.ToString()),
                            (ushort)(this._lxConfiguration.ExtGroupNotify
                            .getGroupIndexByName(row.Cells[1].Value.ToString()))));
                    }
                }
                else
                {
                    // Standard mode pairs two number indexes: column 0 is the source and column 1
                    // the target.
                    foreach (DataGridViewRow row in dgvSMSForward.Rows)
                    {
                        smsf.Add(new s_pair_t(
                            (ushort)sms_n.GetIndex(row.Cells[0].Value.ToString()),
                            (ushort)sms_n.GetIndex(row.Cells[1].Value.ToString())
                            ));
                    }
                }
                // The pair list is prepared and stored as the forward configuration.
                Memory.SMSFORWARD_CONFIG_TYPE config = new
                    Memory.SMSFORWARD_CONFIG_TYPE((ArrayList)smsf);
                config.PrepareValue();
                mem.SetParam(config);
            }
            #endregion

            // Data bits are the combo index plus 5, so index 3 gives 8. With no selection (index
            // -1) the value is 4.
            mem.SetParam(new Memory.UART_DATA_BITS((byte)(this.cmbRS232DataBits.SelectedIndex + 5)));
            // Stop bits are the combo index plus 1, so index 0 gives 1.
            mem.SetParam(new Memory.UART_STOP_BITS((byte)(this.cmbRS232StopBits.SelectedIndex + 1)));
            mem.SetParam(new Memory.UART_PARITY((byte)this.cmbRS232Parity.SelectedIndex));
            mem.SetParam(new Memory.UART_FLOW_CONTROL((byte)this.cmbRS232FlowControl.SelectedIndex));

            // The option bits are: 0x1 RX disabled, 0x2 TX disabled, 0x4 send-after-character
            // active, 0x8 remove tests, 0x10 half duplex, 0x20 the data-call setting with
            // chkTexEnable, 0x40 command sending. RX disabled with half duplex gives 0x11.
            byte rs232_opt = 0x0;
            if (this.chkRS232DisableRX.Checked)
                rs232_opt |= 0x1;
            if (this.chkRS232DisableTX.Checked)
                rs232_opt |= 0x2;
            // Bit 0x4 is set unless the last combo item is selected.
            if (this.cmbRS232SendBufferAfterCharacter.SelectedIndex !=
                this.cmbRS232SendBufferAfterCharacter.Items.Count - 1)
                rs232_opt |= 0x4;
            if (this.chkRS232RemoveTests.Checked)
                rs232_opt |= 0x8;
            // Bit 0x40 needs both the application setting and the checkbox. The checkbox alone is
            // not enough.
            if (this._appSettings._isAllowRS232SendReceiveComands &&
                this.chkRS232EnableCommandSendingAndReception.Checked)
                rs232_opt |= 0x40;
            if (this.chkRS232EnableHalfDuplex.Checked)
                rs232_opt |= 0x10;
            if (this._appSettings._isTexecomOn && this.chkTexEnable.Checked)
                rs232_opt |= 0x20;

            mem.SetParam(new Memory.UART_OPTIONS(rs232_opt));

            // The send character is the combo index modulo 256, which keeps it within a byte;
            // index 65 is stored as 65.
            mem.SetParam(new Memory.UART_SEND_CHR((byte)(this.cmbRS232SendBufferAfterCharacter.SelectedIndex % 256)));



            byte[] rs232_test_msg;

            // The test message bytes come from the text box's Tag. It is an empty array when
            // checking is off or no bytes were stored there.
            if (this.chkRS232CheckTests.Checked && this.txtRS232TestMessage.Tag != null)
                rs232_test_msg = (byte[])this.txtRS232TestMessage.Tag;
            else
                rs232_test_msg = new byte[0];

            mem.SetParam(new Memory.UART_TEST_RECV_MSG(rs232_test_msg));

            uint baud;

            // PX200NB, EPX400 and LX20B store baud 0 when the transparent checkbox is clear.
            // Otherwise the selected item is cast to string and parsed, which throws if nothing is
            // selected or the text is not a number.
            if (!this.checkBoxRS232TransparentTrueMonitorFalse.Checked &&
                (mem.getDeviceType() == ENDeviceType.PX200NB ||
                mem.getDeviceType() == ENDeviceType.EPX400
                || mem.getDeviceType() == ENDeviceType.LX20B))
                baud = 0;
            else
                baud = uint.Parse((string)this.cmbRS232BaudRate.Items[this.cmbRS232BaudRate.SelectedIndex]);

            mem.SetParam(new Memory.UART_BR(baud));

            // The flush timeout is in SecondToTenMiliSecond units, and the flush length is a
            // character count cast to uint.
            mem.SetParam(new Memory.UART_FLUSH_TIMEOUT(Functions.SecondToTenMiliSecond(this.nudRS232SendBufferAfterTime.Value)));
            mem.SetParam(new Memory.UART_FLUSH_LEN((uint)this.nudRS232SendBufferAfterCharacterCount.Value));

            // The test message timeout is 0 when test checking is off.
            mem.SetParam(new Memory.UART_TEST_MSG_TIMEOUT(
                this.chkRS232CheckTests.Checked ? Functions.SecondToTenMiliSecond(this.nudRS232TestMessageCheckPeriod.Value) : 0));

            // A PSTN gate device other than EPX400 gets the gate map. An EPX400 or a plain PSTN
            // device gets the PSTN map. Anything else only gets a zero dial-tone frequency.
            if (mem.hasPSTN_GATE() && this._currentDeviceType != ENDeviceType.EPX400)
                CreateMemoryMapForPSTN_GATE(mem);
            else if (mem.hasPSTN() || this._currentDeviceType == ENDeviceType.EPX400)
                CreateMemoryMapForPSTN(mem);
            else
                mem.SetParam(new Memory.PSTN_DIALTONE_FREQUENCY(0));

            // The dialer parameters are written only when the device has a dialer and the "don't
            // use" option is not selected. Otherwise none are stored.
            if (mem.hasDialer() && !this.rbtDialerDontUse.Checked)
            {
                mem.SetParam(new Memory.VOICE0(this.txtDialerNumber1.Text.Trim()));
                mem.SetParam(new Memory.VOICE1(this.txtDialerNumber2.Text.Trim()));

                // Each test interval is 0 when its checkbox is clear.
                mem.SetParam(new Memory.VOICE_TEST0_PERIOD(this.chkDialerTestInterval1.Checked ?
                    Functions.MinutesToTenMiliSecond(this.nudDialerTestInterval1.Value) : 0));

                mem.SetParam(new Memory.VOICE_TEST1_PERIOD(
                    this.chkDialerTestInterval2.Checked ? Functions.MinutesToTenMiliSecond(this.nudDialerTestInterval2.Value) : 0));

                mem.SetParam(new Memory.VOICE_REPEAT0((uint)this.nudDialerAttempts1.Value));

                mem.SetParam(new Memory.VOICE_REPEAT1((uint)this.nudDialerAttempts2.Value));

                // The lock times come from minute boxes and the inter-call delays from second
                // boxes.
                mem.SetParam(new Memory.VOICE_LOCK0(Functions.MinutesToTenMiliSecond(this.nudDialerPause1.Value)));

                mem.SetParam(new Memory.VOICE_LOCK1(Functions.MinutesToTenMiliSecond(this.nudDialerPause2.Value)));

                mem.SetParam(new Memory.VOICE_INTERSPACE0(Functions.SecondToTenMiliSecond(this.nudDialerDelay1.Value)));
                mem.SetParam(new Memory.VOICE_INTERSPACE1(Functions.SecondToTenMiliSecond(this.nudDialerDelay2.Value)));

                mem.SetParam(new Memory.VOICE_OPTIONS0((uint)(this.cmbDialerProto1.SelectedIndex == 0 ? 0 : 1))); //0 - CID 1 -SIA
                mem.SetParam(new Memory.VOICE_OPTIONS1((uint)(this.cmbDialerProto2.SelectedIndex == 0 ? 0 : 1)));

                mem.SetParam(new Memory.VOICE_ACCOUNT0(this.txtDialerAcctNum1.Text.Trim()));
                mem.SetParam(new Memory.VOICE_ACCOUNT1(this.txtDialerAcctNum2.Text.Trim()));

                // One code slot per event. Slots not filled from the grid are given "" after the
                // loop.
                VOICE0_EVENT_CODES voice0_ev_codes = new VOICE0_EVENT_CODES(mem.getEventCount());
                // Protocol index 0 selects the branch that appends a checksum and runs
                // ConvertCID2DTMF. Any other index stores the cell text as it is.
                bool cid = this.cmbDialerProto1.SelectedIndex == 0;
                if (cid)
                    foreach (DataGridViewRow dgvr in this.dgvDialerEvents1.Rows)
                    {
                        // The code is cut to 15 characters before getCRCForContactID's result is
                        // appended. An 18-character entry keeps its first 15 characters plus the
                        // appended text.
                        var str = dgvr.Cells[1].FormattedValue as string;
                        if (str.Length > 15)
                            str = str.Substring(0, 15);
                        str += getCRCForContactID(str);
                        var str2 = dgvr.Cells[3].FormattedValue as string;
                        if (str2.Length > 15)
                            str2 = str2.Substring(0, 15);
                        str2 += getCRCForContactID(str2);
                        // Cells 5 and 6 hold the event and opposite-event ids, as ints.
                        var id = (int)dgvr.Cells[5].Value;
                        var idopp = (int)dgvr.Cells[6].Value;
                        // A non-negative id stores the code for that event. An opposite id is
                        // written only if it is non-negative and differs from id. Id -1 marks the
                        // test message row, and other negative ids are ignored.
                        if (id >= 0)
                        {

                            voice0_ev_codes.Set(
                               Functions.ConvertCID2DTMF(str),
                               id);
                            if (idopp >= 0 && id != idopp)
                                voice0_ev_codes.Set(
                                   Functions.ConvertCID2DTMF(str2),
                                   idopp);
                        }
                        else if (id == -1)
                            mem.SetParam(new Memory.VOICE0_TEST_MSG(Functions.ConvertCID2DTMF(str)));
                    }
                else
                    foreach (DataGridViewRow dgvr in this.dgvDialerEvents1.Rows)
                    {
                        // Without the checksum path, both texts are stored unchanged, under the
                        // same id rules.
                        var str = dgvr.Cells[1].FormattedValue as string;
                        var str2 = dgvr.Cells[3].FormattedValue as string;
                        var id = (int)dgvr.Cells[5].Value;
                        var idopp = (int)dgvr.Cells[6].Value;
                        if (id >= 0)
                        {

                            voice0_ev_codes.Set(str, id);
                            if (idopp >= 0 && id != idopp)
                                voice0_ev_codes.Set(str2, idopp);
                        }
                        else if (id == -1)
                            mem.SetParam(new Memory.VOICE0_TEST_MSG(str));

                    }

                // Every event left without bytes gets an empty code, so each slot has bytes before
                // PrepareValue.
                for (i = 0; i < mem.getEventCount(); i++)
                    if (voice0_ev_codes.GetBytes(i) == null)
                        voice0_ev_codes.Set("", i);

                voice0_ev_codes.PrepareValue();
                mem.SetParam(voice0_ev_codes);

                // Voice 1
                VOICE1_EVENT_CODES voice1_ev_codes = new VOICE1_EVENT_CODES(mem.getEventCount());
                // The second channel repeats the first channel's logic on its own grid and
                // protocol combo.
                cid = this.cmbDialerProto2.SelectedIndex == 0;
                if (cid)
                    foreach (DataGridViewRow dgvr in this.dgvDialerEvents2.Rows)
                    {
                        // Channel 2 also cuts the code to 15 characters before appending the
                        // checksum text.
                        var str = dgvr.Cells[1].FormattedValue as string;
                        if (str.Length > 15)
                            str = str.Substring(0, 15);
                        str += getCRCForContactID(str);
                        var str2 = dgvr.Cells[3].FormattedValue as string;
                        if (str2.Length > 15)
                            str2 = str2.Substring(0, 15);
                        str2 += getCRCForContactID(str2);
                        // Channel 2 reads its ids from cells 5 and 6, as channel 1 does.
                        var id = (int)dgvr.Cells[5].Value;
                        var idopp = (int)dgvr.Cells[6].Value;
                        if (id >= 0)
                        {

                            voice1_ev_codes.Set(
                               Functions.ConvertCID2DTMF(str),
                               id);
                            if (idopp >= 0 && id != idopp)
                                voice1_ev_codes.Set(
                                   Functions.ConvertCID2DTMF(str2),
                                   idopp);
                        }
                        else if (id == -1)
                            mem.SetParam(new Memory.VOICE1_TEST_MSG(Functions.ConvertCID2DTMF(str)));
                    }
                else
                    foreach (DataGridViewRow dgvr in this.dgvDialerEvents2.Rows)
                    {
                        var str = dgvr.Cells[1].FormattedValue as string;
                        var str2 = dgvr.Cells[3].FormattedValue as string;
                        var id = (int)dgvr.Cells[5].Value;
                        var idopp = (int)dgvr.Cells[6].Value;
                        if (id >= 0)
                        {

                            voice1_ev_codes.Set(str, id);
                            if (idopp >= 0 && id != idopp)
                                voice1_ev_codes.Set(str2, idopp);
                        }
                        else if (id == -1)
                            mem.SetParam(new Memory.VOICE1_TEST_MSG(str));

                    }

                // Events missing from the second grid are filled with "", as for channel 1.
                for (i = 0; i < mem.getEventCount(); i++)
                    if (voice1_ev_codes.GetBytes(i) == null)
                        voice1_ev_codes.Set("", i);

                voice1_ev_codes.PrepareValue();
                mem.SetParam(voice1_ev_codes);
            }
            #region EC

            // Counter settings are written only when the application setting is on and a counter
            // type other than index 0 is chosen. Every other path stores EC_OPTIONS 0.
            if (this._appSettings._isECCountersOn)
            {
                if (this.cmbCustomCounterType.SelectedIndex > 0)
                {
                    // Type index 1 gives 0x1, index 2 gives 0x2 and any higher index gives 0x8.
                    // 0x4 is added for the don't-resend checkbox, so index 2 with it checked gives
                    // 0x6.
                    mem.SetParam(new Memory.EC_OPTIONS(
                       (uint)((cmbCustomCounterType.SelectedIndex == 1 ? 0x1 :
                       (cmbCustomCounterType.SelectedIndex == 2 ? 0x2 : 0x8))
                   | (this.chkCustomCounterCheckTestsDontResend.Checked ? 0x4 : 0x0))));

                    var fixstring = false;
                    var size = this.dgvCustomCounterSerialNumbers.Rows.Count;
                    // The rows used are capped at getMaxCountersCount(). Extra grid rows are
                    // ignored.
                    if (size > getMaxCountersCount())
                        size = getMaxCountersCount();
                    // All three tables are sized to the capped count, so row i fills entry i of
                    // each.
                    var serialNr = new Memory.EC_SN_NUMBERS((ushort)size);
                    var reqs = new Memory.EC_TSTMSG_REQ((ushort)size);
                    var resp = new Memory.EC_TSTMSG_RES((ushort)size);

                    for (i = 0; i < size; i++)
                    {
                        // The columns are looked up by name, and each value is cast to string.
                        serialNr.Set((string)this.dgvCustomCounterSerialNumbers.
                            Rows[i].Cells["LicznikiNrSeryjny"].Value);
                        // The request and response texts go through getEscapedStringECMessage with
                        // 32 as the last argument, sharing the fixstring flag by ref.
                        reqs.SetBytes(
                            this.getEscapedStringECMessage(
                                (string)this.dgvCustomCounterSerialNumbers.
                            Rows[i].Cells["LicznikiTestWysylaj"].Value,
                                ref fixstring, 32));
                        resp.SetBytes(
                            this.getEscapedStringECMessage((string)this.dgvCustomCounterSerialNumbers.
                            Rows[i].Cells["LicznikiTestSprawdzaj"].Value, ref fixstring, 32));
                    }


                    serialNr.PrepareValue();
                    mem.SetParam(serialNr);

                    reqs.PrepareValue();
                    mem.SetParam(reqs);

                    resp.PrepareValue();
                    mem.SetParam(resp);

                    // The request period and the response timeout are each 0 when their checkbox
                    // is clear.
                    Memory.EC_REQ_PERIOD ec_req = new
                        Memory.EC_REQ_PERIOD(this.chkCustomCounterSendTests.Checked ?
                        Functions.SecondToTenMiliSecond(this.nudCustomCounterSendTestPeriod.Value) : 0u);
                    mem.SetParam(ec_req);

                    Memory.EC_RES_TIMEOUT ec_res = new
                        Memory.EC_RES_TIMEOUT(this.chkCustomCounterCheckTests.Checked ?
                        Functions.SecondToTenMiliSecond(this.nudCustomCounterCheckTestPeriod.Value) : 0u);
                    mem.SetParam(ec_res);
                }
                else
                    mem.SetParam(new Memory.EC_OPTIONS(0u));
            }
            else
                mem.SetParam(new Memory.EC_OPTIONS(0u));
            #endregion
            #region Texecom
            // Data-call numbers come from PhoneNumberTexecomAllow in list order. Without the
            // setting, only a zero timeout is stored.
            if (this._appSettings._isTexecomOn)
            {
                Memory.DATACALL_NUMBERS dc_n = new Memory.DATACALL_NUMBERS((ushort)
                _lxConfiguration.PhoneNumberTexecomAllow.Count);

                for (i = 0; i < this._lxConfiguration.PhoneNumberTexecomAllow.Count; i++)
                    dc_n.Set(this._lxConfiguration.PhoneNumberTexecomAllow[i].Number);
                dc_n.PrepareValue();
                mem.SetParam(dc_n);

                // The timeout is 0 when its enable checkbox is clear.
                Memory.DATACALL_TIMEOUT dc_to = new Memory.DATACALL_TIMEOUT(
                   chkTexTimeoutEnable.Checked ?
                    Functions.SecondToTenMiliSecond(this.nudTexTimeout.Value) : 0);
                mem.SetParam(dc_to);
            }
            else
                mem.SetParam(new Memory.DATACALL_TIMEOUT(0));
            #endregion
            #region Auto do EXSB
            // With _isEX201PV set, the two timeouts come from second boxes and the bad-code limit
            // from its box. The limit is 0 when its checkbox is clear.
            if (_appSettings._isEX201PV)
            {
                mem.SetParam(new Memory.EXSB_SECOND_CODE_TIMEOUT(Functions.SecondToTenMiliSecond(this.nudEX201PVTimeForSecondCode.Value)));
                mem.SetParam(new Memory.EXSB_SERVER_TIMEOUT(Functions.SecondToTenMiliSecond(this.nudEX201PVTimeAcceptCode.Value)));

                Memory.EXSB_BAD_CODE_COUNTER exsb_cnt = new Memory.EXSB_BAD_CODE_COUNTER(this.chkEX201PVBadCodesLimit.Checked ?
                    (uint)(this.nudEX201PVBadCodesLimit.Value) : 0);
                mem.SetParam(exsb_cnt);
            }
            else
            {
                // Without the setting, all three EXSB values are stored as zero.
                mem.SetParam(new Memory.EXSB_SECOND_CODE_TIMEOUT((uint)0));
                mem.SetParam(new Memory.EXSB_SERVER_TIMEOUT((uint)0));
                mem.SetParam(new Memory.EXSB_BAD_CODE_COUNTER((uint)0));
            }

            #endregion
            // Only LX1NB gets its relay parameters, added by ctrl_lX2NBGRelay as the last writer.
            if (mem.getDeviceType() == ENDeviceType.LX1NB)
            {
                this.ctrl_lX2NBGRelay.CreateMemory(mem);
            }

            // The caller receives the map holding every parameter set above.
            return mem;
        }
    }
}
