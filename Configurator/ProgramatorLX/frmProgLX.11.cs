/*
 * Copies a loaded device configuration into the controls of this form. PopulateGUI first publishes
 * the device as Memory.Device.ActiveInstance, sets _bLoading and resets the form for the device
 * type. It then reads one parameter group after another through device.GetParam, which fills the
 * passed parameter object and returns whether it was available. Raw values, often bit masks or
 * counts of ten milliseconds, are turned into checkbox, radio, grid and numeric states, and the
 * device type and input count choose between the table control and the older per-input controls.
 * The event translation table and the user SMS lists are read first because later sections look
 * events and names up in them. Any exception is shown in a message box, and the finally block
 * always unblocks the form and clears _bLoading.
 */
using Functions = Configurator.Functions;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Text;
using ZedGraph;
using Memory;
using ProgramatorLX.Common;

namespace ProgramatorLX
{
    public partial class frmProgLX : Form
    {
        #region GUI

        /// <summary>
        /// Fills every page of the form from device. extraDataEx20_1PV may be null and is read only
        /// when _appSettings._isEX201PV is set; with null, the EX201PV count fields are disabled. A
        /// parameter that GetParam cannot supply leaves its controls as ResetConfiguration and
        /// earlier code left them, so the reset below must come before any other step.
        /// </summary>
        private void PopulateGUI(LxDevice device, EX20_1PVExtraData extraDataEx20_1PV)
        {
            // The controls of the newer generation read the device being edited from here.
            Memory.Device.ActiveInstance = device;
            // A single try covers the whole load, so the first exception stops all later sections;
            // controls already filled keep their new values, and the catch and finally below
            // decide what happens next.
            try
            {
                // Set before the first control is touched and cleared only in the finally block,
                // so it stays true for every assignment below, including a load that ends in an
                // exception.
                _bLoading = true;

                // Runs before the first getDeviceType call in this method, and every type-based
                // branch below reads getDeviceType after it.
                device.checkDeviceType();

                // Resets the form for this device type before any value is written. Every section
                // below only overwrites what it can read, so controls whose parameter is missing
                // show the reset state.
                ResetConfiguration(device.getDeviceType());
                // Starts at zero and is passed by ref to the access method chosen below. The
                // dialer section later tests it against GLOBAL_OPTIONS.MSK_DUAL_VOICE, so if the
                // access method never sets it, dual voice reads as off.
                uint uiGlobalOptions = 0;

                // Capabilities are looked up once by device type. IsEthernetDevice picks the
                // access method below and also decides whether the restrictions page is filled.
                Configurator.Logic.Device.DeviceCaps devicecaps = Configurator.Logic.Device.DeviceCapsFactory.GetDeviceCaps(device.getDeviceType());

                if (devicecaps.IsEthernetDevice)
                    PopulateGUIAccessEX(device, ref uiGlobalOptions);
                else
                    PopulateGUIAccessLX(device, ref uiGlobalOptions);

                // Restrictions are populated only for devices that are not Ethernet devices; for
                // Ethernet devices that page keeps its reset state.
                if (!devicecaps.IsEthernetDevice)
                {
                    PopulateGUIRestrictionsLX(device);
                }

                //Bezpieczny kod CMS
                GPRS_KEY gprsKey = new GPRS_KEY("");
                // When the key cannot be read, the text box keeps its earlier text, and the
                // default checkbox below is still derived from that text.
                if (device.GetParam(gprsKey))
                {
                    txtSecureKeyGPRS.Text = Configurator.Logic.Security.SecurityKey.ConvertToGUI(gprsKey.Get());
                }
                // The default checkbox is ticked whenever the shown key is empty or only
                // whitespace. This also covers a key that ConvertToGUI turns into an empty string.
                chkGPRSKeyDefault.Checked = (txtSecureKeyGPRS.Text.Trim().Length == 0);

                //Bezpieczny kod SMS
                SMS_KEY smsKey = new SMS_KEY("");
                // Same pattern as the GPRS key: the text is replaced only when the parameter was
                // read, and the default checkbox follows the resulting text.
                if (device.GetParam(smsKey))
                {
                    txtSecureKeySMS.Text = Configurator.Logic.Security.SecurityKey.ConvertToGUI(smsKey.Get());
                }
                // Ticked for an empty or whitespace-only SMS key, exactly as for the GPRS key
                // above.
                chkSMSKeyDefault.Checked = (txtSecureKeySMS.Text.Trim().Length == 0);

                //strefy wejsciowe
                var inputType = new INPUT_TYPE(0);
                // INPUT_TYPE holds one bit per input. The branches are tested in a fixed order:
                // PX200NB first, then input counts 2 and 4, then EPX400 and LX20B, then counts 3
                // and 5, and the nine-input layout last. EPX400 and LX20B are therefore reached
                // only when their input count is neither 2 nor 4. The same order is used for
                // delays, temporary locks and input locks below.
                if (device.GetParam(inputType))
                {
                    // x is the raw type mask. Each branch below passes it, together with the mask
                    // of a single input, to the decoder or to IfMaskTrueThenSetTrue.
                    uint x = inputType.Get();
                    if (device.getDeviceType() == ENDeviceType.PX200NB)
                    {
                        // The EOL and DEOL masks are needed together with the type mask. If either
                        // one is missing, no table row is updated.
                        var inputEOL = new EOL_INPUT(0);
                        var inputDEOL = new DEOL_INPUT(0);
                        if (device.GetParam(inputEOL) && device.GetParam(inputDEOL))
                        {
                            uint uiEOL = inputEOL.Get();
                            uint uiDEOL = inputDEOL.Get();
                            // For PX200NB, table rows start at 0 and row i uses bit i. For
                            // example, row 3 takes mask 8 and row 0 takes mask 1. mask doubles on
                            // each pass alongside i.
                            for (int i = 0, mask = 1; i < device.getInputCount(); i++, mask *= 2)
                            {
                                // DecodeInputType_LX2N gets the single-input mask plus the type,
                                // EOL and DEOL masks, and its result becomes the selected item of
                                // that row.
                                inputConfigControlTableControl1.SetSelectedItem(i, DecodeInputType_LX2N((uint)mask, x, uiEOL, uiDEOL));
                            }
                        }
                    }
                    else if (device.getInputCount() == 2)
                    {
                        // Same EOL and DEOL requirement as above. If either parameter is missing,
                        // the two rows keep their earlier selection.
                        var inputEOL = new EOL_INPUT(0);
                        var inputDEOL = new DEOL_INPUT(0);
                        if (device.GetParam(inputEOL) && device.GetParam(inputDEOL))
                        {
                            uint uiEOL = inputEOL.Get();
                            uint uiDEOL = inputDEOL.Get();
                            // Two-input devices use table rows 1 and 2 with bits 1 and 2 (masks 2
                            // and 4). Bit 0 and row 0 are not read in this branch.
                            inputConfigControlTableControl1.SetSelectedItem(1, DecodeInputType_LX2N((uint)2, x, uiEOL, uiDEOL));
                            inputConfigControlTableControl1.SetSelectedItem(2, DecodeInputType_LX2N((uint)4, x, uiEOL, uiDEOL));
                        }
                    }
                    else if (device.getInputCount() == 4)
                    {
                        var inputEOL = new EOL_INPUT(0);
                        var inputDEOL = new DEOL_INPUT(0);
                        if (device.GetParam(inputEOL) && device.GetParam(inputDEOL))
                        {
                            uint uiEOL = inputEOL.Get();
                            uint uiDEOL = inputDEOL.Get();
                            // Four-input devices use rows 1 to 4 with masks 2, 4, 8 and 16. Row n
                            // always takes bit n.
                            inputConfigControlTableControl1.SetSelectedItem(1, DecodeInputType_LX2N((uint)2, x, uiEOL, uiDEOL));
                            inputConfigControlTableControl1.SetSelectedItem(2, DecodeInputType_LX2N((uint)4, x, uiEOL, uiDEOL));
                            inputConfigControlTableControl1.SetSelectedItem(3, DecodeInputType_LX2N((uint)8, x, uiEOL, uiDEOL));
                            inputConfigControlTableControl1.SetSelectedItem(4, DecodeInputType_LX2N((uint)16, x, uiEOL, uiDEOL));
                        }
                    }
                    else if (device.getDeviceType() == ENDeviceType.EPX400)
                    {
                        var inputEOL = new EOL_INPUT(0);
                        var inputDEOL = new DEOL_INPUT(0);
                        if (device.GetParam(inputEOL) && device.GetParam(inputDEOL))
                        {
                            uint uiEOL = inputEOL.Get();
                            uint uiDEOL = inputDEOL.Get();
                            // EPX400 always fills rows 1 to 9 with masks 2 to 512, whatever
                            // getInputCount returns. Row 9 takes mask 512.
                            for (int i = 1, mask = 1 << 1; i < 10; i++, mask *= 2)
                            {
                                inputConfigControlTableControl1.SetSelectedItem(i, DecodeInputType_LX2N((uint)mask, x, uiEOL, uiDEOL));
                            }
                        }
                    }
                    else if (device.getDeviceType() == ENDeviceType.LX20B)
                    {
                        var inputEOL = new EOL_INPUT(0);
                        var inputDEOL = new DEOL_INPUT(0);
                        if (device.GetParam(inputEOL) && device.GetParam(inputDEOL))
                        {
                            uint uiEOL = inputEOL.Get();
                            uint uiDEOL = inputDEOL.Get();
                            // LX20B fills rows 1 to getInputCount. The mask starts at 2, so with
                            // six inputs rows 1 to 6 take masks 2 to 64.
                            for (int i = 1, mask = 1 << 1; i < device.getInputCount() + 1; i++, mask *= 2)
                            {
                                inputConfigControlTableControl1.SetSelectedItem(i, DecodeInputType_LX2N((uint)mask, x, uiEOL, uiDEOL));
                            }
                        }
                    }
                    else if (device.getInputCount() == 3)
                    {
                        // Three-input devices use the LX20 radio buttons instead of the table. The
                        // T input takes bit 0 (mask 1), and inputs 1 and 2 take masks 2 and 4.
                        rdoIOInputTNOLX20.Checked = IfMaskTrueThenSetTrue(x, (uint)1);
                        rdoIOInput1NOLX20.Checked = IfMaskTrueThenSetTrue(x, (uint)2);
                        rdoIOInput2NOLX20.Checked = IfMaskTrueThenSetTrue(x, (uint)4);
                    }
                    else if (device.getInputCount() == 5)
                    {
                        // Five-input devices extend the three-input layout with inputs 3 and 4 on
                        // masks 8 and 16.
                        rdoIOInputTNOLX20.Checked = IfMaskTrueThenSetTrue(x, (uint)1);
                        rdoIOInput1NOLX20.Checked = IfMaskTrueThenSetTrue(x, (uint)2);
                        rdoIOInput2NOLX20.Checked = IfMaskTrueThenSetTrue(x, (uint)4);
                        rdoIOInput3NOLX20.Checked = IfMaskTrueThenSetTrue(x, (uint)8);
                        rdoIOInput4NOLX20.Checked = IfMaskTrueThenSetTrue(x, (uint)16);
                    }
                    else
                    {
                        // Any other device uses the nine older radio buttons. The T input is on
                        // bit 0 and inputs 1 to 8 on bits 1 to 8, so input 8 takes mask 256.
                        rdoIOInputTNO.Checked = IfMaskTrueThenSetTrue(x, (uint)1);
                        rdoIOInput1NO.Checked = IfMaskTrueThenSetTrue(x, (uint)2);
                        rdoIOInput2NO.Checked = IfMaskTrueThenSetTrue(x, (uint)4);
                        rdoIOInput3NO.Checked = IfMaskTrueThenSetTrue(x, (uint)8);
                        rdoIOInput4NO.Checked = IfMaskTrueThenSetTrue(x, (uint)16);
                        rdoIOInput5NO.Checked = IfMaskTrueThenSetTrue(x, (uint)32);
                        rdoIOInput6NO.Checked = IfMaskTrueThenSetTrue(x, (uint)64);
                        rdoIOInput7NO.Checked = IfMaskTrueThenSetTrue(x, (uint)128);
                        rdoIOInput8NO.Checked = IfMaskTrueThenSetTrue(x, (uint)256);
                    }
                }

                // The list is sized by the input count. Every value shown below passes through
                // Functions.TenMiliSecondToMiliseconds before it reaches a control.
                var inputDelay = new INPUT_DELAY(device.getInputCount());
                if (device.GetParam(inputDelay))
                {
                    // Builds the per-input list that the indexed Get calls below read. Every list
                    // parameter in this method is prepared this way before its first Get.
                    inputDelay.PrepareIntListFromValue();
                    if (device.getDeviceType() == ENDeviceType.PX200NB)
                    {
                        // PX200NB rows are 0-based, so row i shows delay i. The other table
                        // branches start at index 1, matching the bit numbering used for input
                        // types.
                        for (int i = 0; i < device.getInputCount(); i++)
                        {
                            inputConfigControlTableControl1.SetOpoznienie(i, Functions.TenMiliSecondToMiliseconds(inputDelay.Get(i)));
                        }
                    }
                    else if (device.getInputCount() == 2)
                    {
                        // Two-input devices show delays 1 and 2 in rows 1 and 2. Index 0 of the
                        // list is not shown in this branch.
                        inputConfigControlTableControl1.SetOpoznienie(1, Functions.TenMiliSecondToMiliseconds(inputDelay.Get(1)));
                        inputConfigControlTableControl1.SetOpoznienie(2, Functions.TenMiliSecondToMiliseconds(inputDelay.Get(2)));
                    }
                    else if (device.getInputCount() == 4)
                    {
                        inputConfigControlTableControl1.SetOpoznienie(1, Functions.TenMiliSecondToMiliseconds(inputDelay.Get(1)));
                        inputConfigControlTableControl1.SetOpoznienie(2, Functions.TenMiliSecondToMiliseconds(inputDelay.Get(2)));
                        inputConfigControlTableControl1.SetOpoznienie(3, Functions.TenMiliSecondToMiliseconds(inputDelay.Get(3)));
                        inputConfigControlTableControl1.SetOpoznienie(4, Functions.TenMiliSecondToMiliseconds(inputDelay.Get(4)));
                    }
                    else if (device.getDeviceType() == ENDeviceType.EPX400)
                    {
                        // EPX400 reads delays 1 to 9 regardless of input count, the same fixed
                        // range used for its input types.
                        for (int i = 1; i < 10; i++)
                        {
                            inputConfigControlTableControl1.SetOpoznienie(i, Functions.TenMiliSecondToMiliseconds(inputDelay.Get(i)));
                        }
                    }
                    else if (device.getDeviceType() == ENDeviceType.LX20B)
                    {
                        // LX20B reads delays 1 to getInputCount, so the list must hold
                        // getInputCount + 1 entries for the last row.
                        for (int i = 1; i < device.getInputCount() + 1; i++)
                        {
                            inputConfigControlTableControl1.SetOpoznienie(i, Functions.TenMiliSecondToMiliseconds(inputDelay.Get(i)));
                        }
                    }
                    else if (device.getInputCount() == 3)
                    {
                        // Three-input devices put delay 0 on the T input control and delays 1 and
                        // 2 on the two numbered inputs.
                        PopulateGUI_setNumericUpDownValue(Functions.TenMiliSecondToMiliseconds(inputDelay.Get(0)), nudIOInputTOpoznienieLX20);
                        PopulateGUI_setNumericUpDownValue(Functions.TenMiliSecondToMiliseconds(inputDelay.Get(1)), nudIOInput1OpoznienieLX20);
                        PopulateGUI_setNumericUpDownValue(Functions.TenMiliSecondToMiliseconds(inputDelay.Get(2)), nudIOInput2OpoznienieLX20);
                    }
                    else if (device.getInputCount() == 5)
                    {
                        // Five-input devices follow the three-input layout and add delays 3 and 4.
                        PopulateGUI_setNumericUpDownValue(Functions.TenMiliSecondToMiliseconds(inputDelay.Get(0)), nudIOInputTOpoznienieLX20);
                        PopulateGUI_setNumericUpDownValue(Functions.TenMiliSecondToMiliseconds(inputDelay.Get(1)), nudIOInput1OpoznienieLX20);
                        PopulateGUI_setNumericUpDownValue(Functions.TenMiliSecondToMiliseconds(inputDelay.Get(2)), nudIOInput2OpoznienieLX20);
                        PopulateGUI_setNumericUpDownValue(Functions.TenMiliSecondToMiliseconds(inputDelay.Get(3)), nudIOInput3OpoznienieLX20);
                        PopulateGUI_setNumericUpDownValue(Functions.TenMiliSecondToMiliseconds(inputDelay.Get(4)), nudIOInput4OpoznienieLX20);
                    }
                    else
                    {
                        // The nine-input layout reads delays 0 to 8, so this branch needs a list
                        // of at least nine entries.
                        PopulateGUI_setNumericUpDownValue(Functions.TenMiliSecondToMiliseconds(inputDelay.Get(0)), nudIOInputTOpoznienie);
                        PopulateGUI_setNumericUpDownValue(Functions.TenMiliSecondToMiliseconds(inputDelay.Get(1)), nudIOInput1Opoznienie);
                        PopulateGUI_setNumericUpDownValue(Functions.TenMiliSecondToMiliseconds(inputDelay.Get(2)), nudIOInput2Opoznienie);
                        PopulateGUI_setNumericUpDownValue(Functions.TenMiliSecondToMiliseconds(inputDelay.Get(3)), nudIOInput3Opoznienie);
                        PopulateGUI_setNumericUpDownValue(Functions.TenMiliSecondToMiliseconds(inputDelay.Get(4)), nudIOInput4Opoznienie);
                        PopulateGUI_setNumericUpDownValue(Functions.TenMiliSecondToMiliseconds(inputDelay.Get(5)), nudIOInput5Opoznienie);
                        PopulateGUI_setNumericUpDownValue(Functions.TenMiliSecondToMiliseconds(inputDelay.Get(6)), nudIOInput6Opoznienie);
                        PopulateGUI_setNumericUpDownValue(Functions.TenMiliSecondToMiliseconds(inputDelay.Get(7)), nudIOInput7Opoznienie);
                        PopulateGUI_setNumericUpDownValue(Functions.TenMiliSecondToMiliseconds(inputDelay.Get(8)), nudIOInput8Opoznienie);
                    }
                }

                // Both list objects are created outside the GetParam check below because the
                // lambda captures them. It is called only after both have been read and prepared.
                var input_limit_count = new INPUT_LIMIT_COUNT(device.getInputCount());
                var input_limit_period = new INPUT_LIMIT_PERIOD(device.getInputCount());
                // Shared by the table branches. It marks the temporary lock of row i as on only
                // when both the period and the count of input i are nonzero. For example, period 0
                // with count 3 is shown as off, and the time and count fields of that row are left
                // unchanged.
                Action<int> SetBlokadaTymczGui = i =>
                {
                    inputConfigControlTableControl1.SetBlokadaTymcz(i, input_limit_period.Get(i) != 0 && input_limit_count.Get(i) != 0);
                    // The state is read back from the table, so the time and count are written
                    // only for rows the control reports as locked.
                    if (inputConfigControlTableControl1.GetBlokadaTymcz(i))
                    {
                        // The period is converted from ten-millisecond units to minutes by the
                        // helper, then truncated to int for the table.
                        inputConfigControlTableControl1.SetBlokadaNaruszeniaCzas(i, (int)Functions.TenMiliSecondToMinutes((uint)input_limit_period.Get(i)));
                        inputConfigControlTableControl1.SetBlokadaNaruszenia(i, input_limit_count.Get(i));
                    }
                };
                // Both the count and the period are required. If either is missing, no temporary
                // lock checkbox or value is changed in any layout.
                if (device.GetParam(input_limit_count) && device.GetParam(input_limit_period))
                {

                    // Both lists are prepared before any SetBlokadaTymczGui call or indexed Get,
                    // since the lambda reads both.
                    input_limit_count.PrepareIntListFromValue();
                    input_limit_period.PrepareIntListFromValue();

                    if (device.getDeviceType() == ENDeviceType.PX200NB)
                    {
                        // PX200NB uses rows 0 to getInputCount - 1, the same numbering as its
                        // input types and delays.
                        for (int i = 0; i < device.getInputCount(); i++)
                        {
                            SetBlokadaTymczGui(i);
                        }
                    }
                    else if (device.getInputCount() == 2)
                    {
                        // Two-input devices use rows 1 and 2. Four-input devices below use rows 1
                        // to 4.
                        SetBlokadaTymczGui(1);
                        SetBlokadaTymczGui(2);
                    }
                    else if (device.getInputCount() == 4)
                    {
                        SetBlokadaTymczGui(1);
                        SetBlokadaTymczGui(2);
                        SetBlokadaTymczGui(3);
                        SetBlokadaTymczGui(4);
                    }
                    else if (device.getDeviceType() == ENDeviceType.EPX400)
                    {
                        // EPX400 again uses the fixed rows 1 to 9.
                        for (int i = 1; i < 10; i++)
                        {
                            SetBlokadaTymczGui(i);
                        }
                    }
                    else if (device.getDeviceType() == ENDeviceType.LX20B)
                    {
                        for (int i = 1; i < device.getInputCount() + 1; i++)
                        {
                            SetBlokadaTymczGui(i);
                        }
                    }
                    else if (device.getInputCount() == 3)
                    {
                        // Three-input layout: each checkbox follows the same rule as the lambda,
                        // with period and count both nonzero. The numeric fields are filled
                        // afterwards only for boxes that ended up checked.
                        chkIOInputTBlokadaTymczLX20.Checked = input_limit_period.Get(0) != 0 && input_limit_count.Get(0) != 0;
                        chkIOInput1BlokadaTymczLX20.Checked = input_limit_period.Get(1) != 0 && input_limit_count.Get(1) != 0;
                        chkIOInput2BlokadaTymczLX20.Checked = input_limit_period.Get(2) != 0 && input_limit_count.Get(2) != 0;

                        // Reads the checkbox value set just above, so an input with a zero period
                        // or a zero count keeps its previous time and count values.
                        if (chkIOInputTBlokadaTymczLX20.Checked)
                        {
                            PopulateGUI_setNumericUpDownValue((int)Functions.TenMiliSecondToMinutes((uint)input_limit_period.Get(0)), nudIOInputTBlokadaCzasLX20);
                            PopulateGUI_setNumericUpDownValue(input_limit_count.Get(0), nudIOInputTBlokadaNaruszeniaLX20);
                        }
                        if (chkIOInput1BlokadaTymczLX20.Checked)
                        {
                            PopulateGUI_setNumericUpDownValue((int)Functions.TenMiliSecondToMinutes((uint)input_limit_period.Get(1)), nudIOInput1BlokadaCzasLX20);
                            PopulateGUI_setNumericUpDownValue(input_limit_count.Get(1), nudIOInput1BlokadaNaruszeniaLX20);
                        }
                        if (chkIOInput2BlokadaTymczLX20.Checked)
                        {
                            PopulateGUI_setNumericUpDownValue((int)Functions.TenMiliSecondToMinutes((uint)input_limit_period.Get(2)), nudIOInput2BlokadaCzasLX20);
                            PopulateGUI_setNumericUpDownValue(input_limit_count.Get(2), nudIOInput2BlokadaNaruszeniaLX20);
                        }
                    }
                    else if (device.getInputCount() == 5)
                    {
                        // Five-input layout: the same rule as the three-input case, extended to
                        // inputs 3 and 4.
                        chkIOInputTBlokadaTymczLX20.Checked = input_limit_period.Get(0) != 0 && input_limit_count.Get(0) != 0;
                        chkIOInput1BlokadaTymczLX20.Checked = input_limit_period.Get(1) != 0 && input_limit_count.Get(1) != 0;
                        chkIOInput2BlokadaTymczLX20.Checked = input_limit_period.Get(2) != 0 && input_limit_count.Get(2) != 0;
                        chkIOInput3BlokadaTymczLX20.Checked = input_limit_period.Get(3) != 0 && input_limit_count.Get(3) != 0;
                        chkIOInput4BlokadaTymczLX20.Checked = input_limit_period.Get(4) != 0 && input_limit_count.Get(4) != 0;

                        if (chkIOInputTBlokadaTymczLX20.Checked)
                        {
                            PopulateGUI_setNumericUpDownValue((int)Functions.TenMiliSecondToMinutes((uint)input_limit_period.Get(0)), nudIOInputTBlokadaCzasLX20);
                            PopulateGUI_setNumericUpDownValue(input_limit_count.Get(0), nudIOInputTBlokadaNaruszeniaLX20);
                        }
                        if (chkIOInput1BlokadaTymczLX20.Checked)
                        {
                            PopulateGUI_setNumericUpDownValue((int)Functions.TenMiliSecondToMinutes((uint)input_limit_period.Get(1)), nudIOInput1BlokadaCzasLX20);
                            PopulateGUI_setNumericUpDownValue(input_limit_count.Get(1), nudIOInput1BlokadaNaruszeniaLX20);
                        }
                        if (chkIOInput2BlokadaTymczLX20.Checked)
                        {
                            PopulateGUI_setNumericUpDownValue((int)Functions.TenMiliSecondToMinutes((uint)input_limit_period.Get(2)), nudIOInput2BlokadaCzasLX20);
                            PopulateGUI_setNumericUpDownValue(input_limit_count.Get(2), nudIOInput2BlokadaNaruszeniaLX20);
                        }
                        if (chkIOInput3BlokadaTymczLX20.Checked)
                        {
                            PopulateGUI_setNumericUpDownValue((int)Functions.TenMiliSecondToMinutes((uint)input_limit_period.Get(3)), nudIOInput3BlokadaCzasLX20);
                            PopulateGUI_setNumericUpDownValue(input_limit_count.Get(3), nudIOInput3BlokadaNaruszeniaLX20);
                        }
                        if (chkIOInput4BlokadaTymczLX20.Checked)
                        {
                            PopulateGUI_setNumericUpDownValue((int)Functions.TenMiliSecondToMinutes((uint)input_limit_period.Get(4)), nudIOInput4BlokadaCzasLX20);
                            PopulateGUI_setNumericUpDownValue(input_limit_count.Get(4), nudIOInput4BlokadaNaruszeniaLX20);
                        }
                    }
                    else
                    {
                        // Nine-input layout: indices 0 to 8, with index 0 on the T input. Each
                        // time is converted to whole minutes and each count is shown as stored.
                        chkIOInputTBlokadaTymcz.Checked = input_limit_period.Get(0) != 0 && input_limit_count.Get(0) != 0;
                        chkIOInput1BlokadaTymcz.Checked = input_limit_period.Get(1) != 0 && input_limit_count.Get(1) != 0;
                        chkIOInput2BlokadaTymcz.Checked = input_limit_period.Get(2) != 0 && input_limit_count.Get(2) != 0;
                        chkIOInput3BlokadaTymcz.Checked = input_limit_period.Get(3) != 0 && input_limit_count.Get(3) != 0;
                        chkIOInput4BlokadaTymcz.Checked = input_limit_period.Get(4) != 0 && input_limit_count.Get(4) != 0;
                        chkIOInput5BlokadaTymcz.Checked = input_limit_period.Get(5) != 0 && input_limit_count.Get(5) != 0;
                        chkIOInput6BlokadaTymcz.Checked = input_limit_period.Get(6) != 0 && input_limit_count.Get(6) != 0;
                        chkIOInput7BlokadaTymcz.Checked = input_limit_period.Get(7) != 0 && input_limit_count.Get(7) != 0;
                        chkIOInput8BlokadaTymcz.Checked = input_limit_period.Get(8) != 0 && input_limit_count.Get(8) != 0;

                        if (chkIOInputTBlokadaTymcz.Checked)
                        {
                            PopulateGUI_setNumericUpDownValue((int)Functions.TenMiliSecondToMinutes((uint)input_limit_period.Get(0)), nudIOInputTBlokadaCzas);
                            PopulateGUI_setNumericUpDownValue(input_limit_count.Get(0), nudIOInputTBlokadaNaruszenia);
                        }
                        if (chkIOInput1BlokadaTymcz.Checked)
                        {
                            PopulateGUI_setNumericUpDownValue((int)Functions.TenMiliSecondToMinutes((uint)input_limit_period.Get(1)), nudIOInput1BlokadaCzas);
                            PopulateGUI_setNumericUpDownValue(input_limit_count.Get(1), nudIOInput1BlokadaNaruszenia);
                        }
                        if (chkIOInput2BlokadaTymcz.Checked)
                        {
                            PopulateGUI_setNumericUpDownValue((int)Functions.TenMiliSecondToMinutes((uint)input_limit_period.Get(2)), nudIOInput2BlokadaCzas);
                            PopulateGUI_setNumericUpDownValue(input_limit_count.Get(2), nudIOInput2BlokadaNaruszenia);
                        }
                        if (chkIOInput3BlokadaTymcz.Checked)
                        {
                            PopulateGUI_setNumericUpDownValue((int)Functions.TenMiliSecondToMinutes((uint)input_limit_period.Get(3)), nudIOInput3BlokadaCzas);
                            PopulateGUI_setNumericUpDownValue(input_limit_count.Get(3), nudIOInput3BlokadaNaruszenia);
                        }
                        if (chkIOInput4BlokadaTymcz.Checked)
                        {
                            PopulateGUI_setNumericUpDownValue((int)Functions.TenMiliSecondToMinutes((uint)input_limit_period.Get(4)), nudIOInput4BlokadaCzas);
                            PopulateGUI_setNumericUpDownValue(input_limit_count.Get(4), nudIOInput4BlokadaNaruszenia);
                        }
                        if (chkIOInput5BlokadaTymcz.Checked)
                        {
                            PopulateGUI_setNumericUpDownValue((int)Functions.TenMiliSecondToMinutes((uint)input_limit_period.Get(5)), nudIOInput5BlokadaCzas);
                            PopulateGUI_setNumericUpDownValue(input_limit_count.Get(5), nudIOInput5BlokadaNaruszenia);
                        }
                        if (chkIOInput6BlokadaTymcz.Checked)
                        {
                            PopulateGUI_setNumericUpDownValue((int)Functions.TenMiliSecondToMinutes((uint)input_limit_period.Get(6)), nudIOInput6BlokadaCzas);
                            PopulateGUI_setNumericUpDownValue(input_limit_count.Get(6), nudIOInput6BlokadaNaruszenia);
                        }
                        if (chkIOInput7BlokadaTymcz.Checked)
                        {
                            PopulateGUI_setNumericUpDownValue((int)Functions.TenMiliSecondToMinutes((uint)input_limit_period.Get(7)), nudIOInput7BlokadaCzas);
                            PopulateGUI_setNumericUpDownValue(input_limit_count.Get(7), nudIOInput7BlokadaNaruszenia);
                        }
                        if (chkIOInput8BlokadaTymcz.Checked)
                        {
                            PopulateGUI_setNumericUpDownValue((int)Functions.TenMiliSecondToMinutes((uint)input_limit_period.Get(8)), nudIOInput8BlokadaCzas);
                            PopulateGUI_setNumericUpDownValue(input_limit_count.Get(8), nudIOInput8BlokadaNaruszenia);
                        }
                    }
                }

                //blokada wejsc
                var inputLock = new INPUT_LOCK(0);
                // INPUT_LOCK uses the same bit layout as INPUT_TYPE. Each branch reads the bit of
                // the input that its row or checkbox shows.
                if (device.GetParam(inputLock))
                {
                    uint uiTmp = inputLock.Get();
                    if (device.getDeviceType() == ENDeviceType.PX200NB)
                    {
                        // PX200NB row i takes bit i. For example, row 2 reads mask 4.
                        for (int i = 0, mask = 1; i < device.getInputCount(); i++, mask *= 2)
                        {
                            inputConfigControlTableControl1.SetBlokadaWlaczona(i, IfMaskTrueThenSetTrue(uiTmp, (uint)mask));
                        }
                    }
                    else if (device.getInputCount() == 2)
                    {
                        // Two-input devices read bits 1 and 2 for rows 1 and 2. Four-input devices
                        // below read bits 1 to 4.
                        inputConfigControlTableControl1.SetBlokadaWlaczona(1, IfMaskTrueThenSetTrue(uiTmp, (uint)2));
                        inputConfigControlTableControl1.SetBlokadaWlaczona(2, IfMaskTrueThenSetTrue(uiTmp, (uint)4));
                    }
                    else if (device.getInputCount() == 4)
                    {
                        inputConfigControlTableControl1.SetBlokadaWlaczona(1, IfMaskTrueThenSetTrue(uiTmp, (uint)2));
                        inputConfigControlTableControl1.SetBlokadaWlaczona(2, IfMaskTrueThenSetTrue(uiTmp, (uint)4));
                        inputConfigControlTableControl1.SetBlokadaWlaczona(3, IfMaskTrueThenSetTrue(uiTmp, (uint)8));
                        inputConfigControlTableControl1.SetBlokadaWlaczona(4, IfMaskTrueThenSetTrue(uiTmp, (uint)16));
                    }
                    else if (device.getDeviceType() == ENDeviceType.EPX400)
                    {
                        // EPX400 rows 1 to 9 read masks 2 to 512, matching its input type loop.
                        for (int i = 1, mask = 1 << 1; i < 10; i++, mask *= 2)
                        {
                            inputConfigControlTableControl1.SetBlokadaWlaczona(i, IfMaskTrueThenSetTrue(uiTmp, (uint)mask));
                        }
                    }
                    else if (device.getDeviceType() == ENDeviceType.LX20B)
                    {
                        // LX20B rows 1 to getInputCount read masks starting at 2.
                        for (int i = 1, mask = 1 << 1; i < device.getInputCount() + 1; i++, mask *= 2)
                        {
                            inputConfigControlTableControl1.SetBlokadaWlaczona(i, IfMaskTrueThenSetTrue(uiTmp, (uint)mask));
                        }
                    }
                    else if (device.getInputCount() == 3)
                    {
                        // Three-input layout: mask 1 for the T input, then 2 and 4.
                        chkIOInputTBlokadaLX20.Checked = IfMaskTrueThenSetTrue(uiTmp, (uint)1);
                        chkIOInput1BlokadaLX20.Checked = IfMaskTrueThenSetTrue(uiTmp, (uint)2);
                        chkIOInput2BlokadaLX20.Checked = IfMaskTrueThenSetTrue(uiTmp, (uint)4);
                    }
                    else if (device.getInputCount() == 5)
                    {
                        chkIOInputTBlokadaLX20.Checked = IfMaskTrueThenSetTrue(uiTmp, (uint)1);
                        chkIOInput1BlokadaLX20.Checked = IfMaskTrueThenSetTrue(uiTmp, (uint)2);
                        chkIOInput2BlokadaLX20.Checked = IfMaskTrueThenSetTrue(uiTmp, (uint)4);
                        chkIOInput3BlokadaLX20.Checked = IfMaskTrueThenSetTrue(uiTmp, (uint)8);
                        chkIOInput4BlokadaLX20.Checked = IfMaskTrueThenSetTrue(uiTmp, (uint)16);
                    }
                    else
                    {
                        // Nine-input layout: masks 1 to 256 for the T input and inputs 1 to 8.
                        chkIOInputTBlokada.Checked = IfMaskTrueThenSetTrue(uiTmp, (uint)1);
                        chkIOInput1Blokada.Checked = IfMaskTrueThenSetTrue(uiTmp, (uint)2);
                        chkIOInput2Blokada.Checked = IfMaskTrueThenSetTrue(uiTmp, (uint)4);
                        chkIOInput3Blokada.Checked = IfMaskTrueThenSetTrue(uiTmp, (uint)8);
                        chkIOInput4Blokada.Checked = IfMaskTrueThenSetTrue(uiTmp, (uint)16);
                        chkIOInput5Blokada.Checked = IfMaskTrueThenSetTrue(uiTmp, (uint)32);
                        chkIOInput6Blokada.Checked = IfMaskTrueThenSetTrue(uiTmp, (uint)64);
                        chkIOInput7Blokada.Checked = IfMaskTrueThenSetTrue(uiTmp, (uint)128);
                        chkIOInput8Blokada.Checked = IfMaskTrueThenSetTrue(uiTmp, (uint)256);
                    }
                }

                //wyjscia
                var outs_tamper = new OUT_WHEN_IN(device.getOutputCount());
                // Two parallel per-output tables, both sized by the output count. Entry 0 feeds
                // the Sab grid, entry 1 the Aux1 grid and entry 2 the Aux2 grid. Both must be
                // readable, or none of the three grids is touched.
                var outs_no_gsm = new OUT_WHEN_IN_NO_NET(device.getOutputCount());
                if (device.GetParam(outs_tamper) && device.GetParam(outs_no_gsm))
                {
                    outs_tamper.PrepareIntListFromValue();
                    outs_no_gsm.PrepareIntListFromValue();

                    // Both values are masks over inputs. GetSelectedIndexFromMask combines them
                    // for one input at a time.
                    int out_tamper = outs_tamper.Get(0);
                    int out_no_gsm = outs_no_gsm.Get(0);
                    bool bEnableRowsSab = false;
                    var col = dgvIOOutputSab.Columns[1];
                    // Sets the offset between a grid row and the input index it shows. The offset
                    // is 0 only for devices with more than two inputs that are not LX2NB, LX1NB,
                    // EPX400 or LX20B; otherwise it is 1. For example, on a two-input device row 0
                    // shows input 1.
                    int howManyRowsToIgnore = device.getInputCount() > 2
                                              && device.getDeviceType() != ENDeviceType.LX2NB
                                              && device.getDeviceType() != ENDeviceType.LX1NB
                                              && device.getDeviceType() != ENDeviceType.EPX400
                                              && device.getDeviceType() != ENDeviceType.LX20B
                                              ? 0 : 1;
                    for (int i = 0; i < dgvIOOutputSab.RowCount; i++)
                    {
                        // The combined index is used directly as a position in bsOutputs, so
                        // GetSelectedIndexFromMask must return a value inside that list.
                        var iSelectedIndex = GetSelectedIndexFromMask(out_tamper, out_no_gsm, i + howManyRowsToIgnore);
                        dgvIOOutputSab.Rows[i].Cells[1].Value = bsOutputs[iSelectedIndex];
                        // Index 1 is the value that does not enable the grid. Any other index sets
                        // the flag and calls disableEnableDGV with true. The method is never
                        // called with false here, so a grid whose rows are all 1 keeps its
                        // previous enabled state.
                        if (iSelectedIndex != 1)
                        {
                            bEnableRowsSab = true;
                            disableEnableDGV(dgvIOOutputSab, bEnableRowsSab);
                        }
                    }
                    // The checkbox is ticked when at least one row of this output's grid holds an
                    // index other than 1.
                    chkIOOutputSabInputs.Checked = bEnableRowsSab;

                    // Second output: the same row mapping and enable rule, applied to the Aux1
                    // grid.
                    out_tamper = outs_tamper.Get(1);
                    out_no_gsm = outs_no_gsm.Get(1);
                    bool bEnableRowsAux1 = false;
                    col = dgvIOOutputAux1.Columns[1];
                    howManyRowsToIgnore = device.getInputCount() > 2
                                          && device.getDeviceType() != ENDeviceType.LX2NB
                                          && device.getDeviceType() != ENDeviceType.LX1NB
                                          && device.getDeviceType() != ENDeviceType.EPX400
                                          && device.getDeviceType() != ENDeviceType.LX20B
                                          ? 0 : 1;
                    for (int i = 0; i < dgvIOOutputAux1.RowCount; i++)
                    {
                        var iSelectedIndex = GetSelectedIndexFromMask(out_tamper, out_no_gsm, i + howManyRowsToIgnore);
                        dgvIOOutputAux1.Rows[i].Cells[1].Value = bsOutputs[iSelectedIndex];
                        if (iSelectedIndex != 1)
                        {
                            bEnableRowsAux1 = true;
                            disableEnableDGV(dgvIOOutputAux1, bEnableRowsAux1);
                        }
                    }
                    chkIOOutputAux1Inputs.Checked = bEnableRowsAux1;

                    // The third output is processed only when both lists hold more than two
                    // entries. On two-output devices the Aux2 grid and its checkbox keep their
                    // earlier state.
                    if (outs_tamper.GetSize() > 2 && outs_no_gsm.GetSize() > 2)
                    {
                        out_tamper = outs_tamper.Get(2);
                        out_no_gsm = outs_no_gsm.Get(2);
                        bool bEnableRowsAux2 = false;
                        col = dgvIOOutputAux2.Columns[1];
                        howManyRowsToIgnore = device.getInputCount() > 2
                                              && device.getDeviceType() != ENDeviceType.LX2NB
                                              && device.getDeviceType() != ENDeviceType.LX1NB
                                              && device.getDeviceType() != ENDeviceType.EPX400
                                              && device.getDeviceType() != ENDeviceType.LX20B
                                              ? 0 : 1;
                        for (int i = 0; i < dgvIOOutputAux2.RowCount; i++)
                        {
                            var iSelectedIndex = GetSelectedIndexFromMask(out_tamper, out_no_gsm, i + howManyRowsToIgnore);
                            dgvIOOutputAux2.Rows[i].Cells[1].Value = bsOutputs[iSelectedIndex];
                            if (iSelectedIndex != 1)
                            {
                                bEnableRowsAux2 = true;
                                disableEnableDGV(dgvIOOutputAux2, bEnableRowsAux2);
                            }
                        }
                        chkIOOutputAux2Inputs.Checked = bEnableRowsAux2;
                    }
                }

                //translacja
                var evtTranslation = new EVENT_TRANSLATION_TBL(0);
                // The return value is ignored. The byte list is prepared either way and passed to
                // every getTranslatedEventIdForDevice call below, where a negative result causes
                // that event's row to be skipped or cleared.
                device.GetParam(evtTranslation);
                evtTranslation.PrepareByteListFromValue();

                // The LX1NB relay control reads its own values from the device instead of being
                // filled here.
                if (device.getDeviceType() == ENDeviceType.LX1NB)
                {
                    ctrl_lX2NBGRelay.PopulateGui(device);
                }

                // EPX400 data is loaded by its own controller from the same device object.
                if (device.getDeviceType() == ENDeviceType.EPX400)
                {
                    epxController.LoadData(device);
                }

                //powiadomienia o wyjscie
                var out_notification = new OUTPUT_NOTIFICATION(0, 0);
                // For each event row of dgvOutputsControl, the form's event ID is translated to
                // the device's ID. Each output's notification code is then mapped to an index in
                // _bsOutputsControl.
                if (device.GetParam(out_notification))
                {
                    out_notification.PrepareFromValue();
                    int out_id, tmp;
                    byte val;
                    foreach (DataGridViewRow row in dgvOutputsControl.Rows)
                    {
                        // The ID cell must hold a boxed int. Any other content throws an
                        // InvalidCastException, which ends the load through the outer catch.
                        out_id = (int)row.Cells[colOutputsControlID.Index].Value;
                        out_id = device.getTranslatedEventIdForDevice(evtTranslation, out_id);
                        // A row whose event has no translation (a negative ID) keeps the values it
                        // already had.
                        if (out_id >= 0)
                        {
                            val = out_notification.GetOutNotification(out_id, 0);
                            // Stored code to list index: 3 becomes 2, 2 becomes 1, 0 stays 0, and
                            // every other code becomes 3. For example, a stored 1 shows item 3.
                            switch (val)
                            {
                                case 3: tmp = 2; break;
                                case 2: tmp = 1; break;
                                case 0: tmp = 0; break;
                                default: tmp = 3; break;
                            }
                            row.Cells[1].Value = _bsOutputsControl[tmp];
                            // Column n + 1 shows output n. The second and third columns are
                            // written only when the device has more than one, respectively more
                            // than two, outputs.
                            if (device.getOutputCount() > 1)
                            {
                                val = out_notification.GetOutNotification(out_id, 1);
                                switch (val)
                                {
                                    case 3: tmp = 2; break;
                                    case 2: tmp = 1; break;
                                    case 0: tmp = 0; break;
                                    default: tmp = 3; break;
                                }
                                row.Cells[2].Value = _bsOutputsControl[tmp];
                                if (device.getOutputCount() > 2)
                                {
                                    val = out_notification.GetOutNotification(out_id, 2);
                                    switch (val)
                                    {
                                        case 3: tmp = 2; break;
                                        case 2: tmp = 1; break;
                                        case 0: tmp = 0; break;
                                        default: tmp = 3; break;
                                    }
                                    row.Cells[3].Value = _bsOutputsControl[tmp];
                                }
                            }
                        }
                    }
                }

                // The helper reads the timeout parameter itself and sets the numeric control.
                // Nothing changes if the parameter is missing.
                PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new OUTPUT_NOTIFICATION_TIMEOUT(0), nudOutputsControlTimer);

                var outDelay = new OUTPUT_DELAY(0);
                // Entry 0 is the Sab delay, entry 1 the first additional output and entry 2, when
                // present, the second one. Each is converted to seconds for its control.
                if (device.GetParam(outDelay))
                {
                    outDelay.PrepareIntListFromValue();
                    // The minimums are lowered to zero before assigning, because a NumericUpDown
                    // throws when Value is set below Minimum, and a stored delay of zero must be
                    // accepted.
                    nudIOSabotaz.Minimum = nudIOWyjscieDod.Minimum = nudIOWyjscieDod2.Minimum = new decimal(0);
                    nudIOSabotaz.Value = Functions.TenMiliSecondToSecond((uint)outDelay.Get(0));
                    nudIOWyjscieDod.Value = Functions.TenMiliSecondToSecond((uint)outDelay.Get(1));
                    if (outDelay.GetSize() > 2)
                        nudIOWyjscieDod2.Value = Functions.TenMiliSecondToSecond((uint)outDelay.Get(2));
                    // new decimal(1, 0, 0, false, 1) is 0.1. A nonzero delay therefore limits its
                    // control to at least 0.1 seconds, while a zero delay leaves the minimum at 0.
                    if (nudIOSabotaz.Value > 0) nudIOSabotaz.Minimum = new decimal(1, 0, 0, false, 1);
                    if (nudIOWyjscieDod.Value > 0) nudIOWyjscieDod.Minimum = new decimal(1, 0, 0, false, 1);
                    if (nudIOWyjscieDod2.Value > 0) nudIOWyjscieDod2.Minimum = new decimal(1, 0, 0, false, 1);
                }
                // The three radio buttons follow the current control values, so they are set even
                // when OUTPUT_DELAY could not be read. A value of exactly 0 checks them.
                rdoIOSabotazBistab.Checked = (nudIOSabotaz.Value == 0);
                rdoIOWyjscieDodBilstab.Checked = (nudIOWyjscieDod.Value == 0);
                rdoIOWyjscieDod2Bilstab.Checked = (nudIOWyjscieDod2.Value == 0);

                //ksiazka systemowa CLIP
                var clipactionNumbers = new CLIPACTION_NUMBERS(0);
                var clipactionAction = new CLIPACTION_ACTION(0);
                // The numbers list and the action list must both be readable. Position i in the
                // numbers list pairs with element i of the action list.
                if (device.GetParam(clipactionNumbers) && device.GetParam(clipactionAction))
                {
                    clipactionNumbers.PrepareStrListFromValue();
                    clipactionAction.PrepareFromValue();

                    // PX200NB can have several rows per output and repeated numbers. All other
                    // devices fill only the first row of each output.
                    var bPX200NB = device.getDeviceType() == ENDeviceType.PX200NB;
                    if (bPX200NB)
                    {
                        // Starts a counter at 0 for every distinct number. The loop below uses it
                        // as the occurrence index of that number inside its action element.
                        Dictionary<string, int> countTracker = new Dictionary<string, int>();
                        for (int i = 0; i < clipactionNumbers._nr_of_string; i++)
                        {
                            if (!countTracker.ContainsKey(clipactionNumbers.Get(i)))
                            {
                                countTracker.Add(clipactionNumbers.Get(i), 0);
                            }
                        }

                        int indexSab = 0;
                        int indexAux1 = 0;
                        int indexAux2 = 0;

                        // Example: if "123" sits at positions 0 and 3 and both entries have a
                        // single output, position 0 reads getElem(0).Get(0) and position 3 reads
                        // getElem(3).Get(1).
                        for (int i = 0, iNum = clipactionNumbers._nr_of_string; i < iNum; i++)
                        {
                            string aNumber = clipactionNumbers.Get(i);
                            int aNumberIndex = countTracker[aNumber];
                            var aClipElem = clipactionAction.getElem(i);
                            // An element with fewer entries than the current occurrence index is
                            // skipped, and the number's counter does not advance.
                            if (aNumberIndex >= aClipElem.Count)
                            {
                                continue;
                            }

                            var listOfOutputs = aClipElem.Get(aNumberIndex);

                            // Only single-output entries are shown. The counter below advances
                            // only for them, so multi-output entries do not shift later
                            // occurrences.
                            if (listOfOutputs.Length == 1)
                            {
                                byte aOutput = listOfOutputs[0];
                                // Output byte 0 goes to the Sab rows, 1 to the Aux1 rows, and 2 to
                                // the Aux2 rows when the device has more than two outputs. Any
                                // other byte only advances the counter.
                                if (aOutput == 0)
                                {
                                    chkIOOutputSabCLIP.Checked = true;
                                    // A number equal to "A" followed by the current slot index in
                                    // two digits, such as "A00" for slot 0 or "A03" for slot 3, is
                                    // shown as an empty row. In both cases the slot index moves on
                                    // by one.
                                    if (aNumber == "A" + indexSab.ToString("d2"))
                                    {
                                        // indexSab advances after each write, so the n-th Sab
                                        // entry lands in the n-th text box. More entries than
                                        // boxes throws, and the exception is handled by the outer
                                        // catch.
                                        txtRowsIOOutputSabCLIP[indexSab++].Text = "";
                                    }else
                                    {
                                        txtRowsIOOutputSabCLIP[indexSab++].Text = aNumber;
                                    }
                                }
                                else if (aOutput == 1)
                                {
                                    chkIOOutputAux1CLIP.Checked = true;
                                    // The Aux1 rows use the same slot rule with the prefix "B",
                                    // for example "B01" for slot 1.
                                    if (aNumber == "B" + indexAux1.ToString("d2"))
                                    {
                                        txtRowsIOOutputAux1CLIP[indexAux1++].Text = "";
                                    }
                                    else
                                    {
                                        txtRowsIOOutputAux1CLIP[indexAux1++].Text = aNumber;
                                    }
                                }
                                else if (device.getOutputCount() > 2 && aOutput == 2)
                                {
                                    chkIOOutputAux2CLIP.Checked = true;
                                    // The Aux2 rows use the prefix "C" and their own slot counter.
                                    if (aNumber == "C" + indexAux2.ToString("d2"))
                                    {
                                        txtRowsIOOutputAux2CLIP[indexAux2++].Text = "";
                                    }
                                    else
                                    {
                                        txtRowsIOOutputAux2CLIP[indexAux2++].Text = aNumber;
                                    }
                                }

                                // Advances after every single-output entry, even when its output
                                // byte matched none of the three branches.
                                countTracker[aNumber]++;
                            }
                        }
                    }
                    else
                    {
                        // Every single-output entry writes its number into row 0 of the matching
                        // output, so when several entries target one output, the last one read is
                        // the one shown.
                        for (int i = 0; i < clipactionAction.getNumberOfElems(); i++)
                        {
                            var oneClipactiocElem = clipactionAction.getElem(i);
                            // Action elements without a matching number are skipped. The remaining
                            // iterations skip as well, since i only grows.
                            if (clipactionNumbers.GetSize() <= i) continue;

                            for (int j = 0; j < oneClipactiocElem.Count; j++)
                            {
                                var oneClipactionElemOutput = oneClipactiocElem.Get(j);

                                if (oneClipactionElemOutput.Length == 1)
                                {
                                    if (oneClipactionElemOutput[0] == 0)
                                    {
                                        chkIOOutputSabCLIP.Checked = true;
                                        txtRowsIOOutputSabCLIP[0].Text = clipactionNumbers.Get(i);
                                    }
                                    else if (oneClipactionElemOutput[0] == 1)
                                    {
                                        chkIOOutputAux1CLIP.Checked = true;
                                        txtRowsIOOutputAux1CLIP[0].Text = clipactionNumbers.Get(i);
                                    }
                                    else if (device.getOutputCount() > 2 && oneClipactionElemOutput[0] == 2)
                                    {
                                        chkIOOutputAux2CLIP.Checked = true;
                                        txtRowsIOOutputAux2CLIP[0].Text = clipactionNumbers.Get(i);
                                    }
                                }
                            }
                        }
                    }
                }

                //user sms numbers
                var usersmsNumbers = new USERSMS_NUMBERS(0);
                // The user SMS numbers, messages, config and test config below are used later for
                // phone names, notification rows and SMS status. A failed GetParam leaves that
                // object as constructed.
                if (device.GetParam(usersmsNumbers))
                {
                    usersmsNumbers.PrepareStrListFromValue();
                }

                //user sms messages
                var usersmsMessages = new USERSMS_MESSAGES(0);
                if (device.GetParam(usersmsMessages))
                {
                    usersmsMessages.PrepareStrListFromValue();
                }

                //user sms config
                var usersmsConfig = new USERSMS_CONFIG(0);
                if (device.GetParam(usersmsConfig))
                {
                    usersmsConfig.PrepareFromValue();
                }

                //user test sms config
                var usertestConfig = new USERTESTSMS_CONFIG();
                if (device.GetParam(usertestConfig))
                {
                    usertestConfig.PrepareFromValue();
                }

                // The notify list and the SMS notification lengths are emptied before they are
                // rebuilt, so entries from an earlier load are not kept.
                _lxConfiguration.PhoneNumberNotify.Clear();
                _lxConfiguration.smsNotifications.ClearLengths();
                // With extended SMS on, names and groups come from the device's extra data.
                // Otherwise every stored number is listed with an empty name.
                if (_appSettings._isSMSExtOn)
                {
                    // With no extra data, nothing is added to PhoneNumberNotify in extended mode,
                    // and the table refreshed below stays empty.
                    var extraData = device.getSMSExtExtraData();

                    if (extraData != null)
                    {
                        // Only this extra data type is deserialized into users, groups, RS
                        // messages and a timeout. When deserialize returns false, no part of it is
                        // applied.
                        if (device.getSMSExtExtraDataType() == Device.SMS_DATA_TYPE.LX_EXT_PX100_1N)
                        {
                            ExtsmsCfgUsers aUsers;
                            ExtsmsCfgGroups aGroups;
                            ExtsmscfgRsMessages aCfgMessages;
                            UInt32 timeout;
                            if (ExtSmsCfg.deserialize(extraData, out aUsers, out aGroups, out aCfgMessages, out timeout))
                            {
                                // Each user becomes one number and name pair, in the order of the
                                // deserialized list.
                                foreach (var elem in aUsers)
                                {
                                    _lxConfiguration.PhoneNumberNotify.Add(new PhoneNumberNamePair(elem.getTelnum(), elem.getUsername()));
                                }

                                // usersmsNumbers is replaced by a list sized to the group count
                                // and filled with group names in group order. The notification
                                // loop below therefore resolves positions to group names in this
                                // mode.
                                usersmsNumbers = new USERSMS_NUMBERS((ushort)aGroups.Count);
                                foreach (var aGroup in aGroups)
                                {
                                    var extGroup = new ExtGroup(aGroup.getGroupname());
                                    // User indices outside the user list are skipped, so a group
                                    // can end up with fewer members than getUserCount reports.
                                    for (int i = 0; i < aGroup.getUserCount(); i++)
                                    {
                                        var usrIdx = aGroup.getUser(i);
                                        if (usrIdx >= 0 && usrIdx < aUsers.Count)
                                        {
                                            extGroup.addUser(aUsers[usrIdx].getUsername());
                                        }
                                    }

                                    usersmsNumbers.Set(aGroup.getGroupname());
                                    _lxConfiguration.smsNotifications.addPhone(aGroup.getGroupname());
                                    _lxConfiguration.ExtGroupNotify.Add(extGroup);

                                    lstGroupsExt.Items.Add(new ListViewItem(aGroup.getGroupname(), 2));
                                }
                                // Adding another group stays possible only while the name box is
                                // not blank and fewer than 16 groups are listed.
                                btnGroupExtAdd.Enabled = txtGroupExtName.Text.Trim().Length > 0 && lstGroupsExt.Items.Count < 16;
                                RefreshSMSForwardGroups();
                                btnGroupExtRemove.Enabled = lstGroupsExt.SelectedItems.Count > 0;

                                // A zero timeout leaves the ignore checkbox and its value
                                // unchanged. A nonzero one ticks the box and shows the timeout in
                                // seconds.
                                if (timeout > 0)
                                {
                                    chkSMSForwardRS232ExtIgnore.Checked = true;
                                    PopulateGUI_setNumericUpDownValue((uint)Functions.TenMiliSecondToSecond(timeout), nudSMSForwardRS232ExtIgnore);
                                }

                                // Each RS message pattern is turned into display text. A row is
                                // added only when both its group index and its message index fall
                                // inside the loaded lists.
                                foreach (var aMsg in aCfgMessages)
                                {
                                    string textBinary = txtBoxBinaryHelper.convertToString(aMsg.pattern, aMsg.pattern_length);
                                    if (aMsg.group_index >= 0 && aMsg.group_index < aGroups.Count && aMsg.message_index >= 0 && aMsg.message_index < usersmsMessages.GetSize())
                                    {
                                        string groupName = aGroups[(int)aMsg.group_index].getGroupname();
                                        string messageName = usersmsMessages.Get(aMsg.message_index);
                                        dgvSMSForwardRS232Ext.Rows.Add(new object[] { textBinary, groupName, messageName });
                                        _lxConfiguration.smsNotifications.changeMessage(null, messageName);
                                    }
                                }
                                // Adding stays possible while fewer than 16 rows exist, the
                                // command box holds valid text and a group is selected.
                                btnSMSForwardRS232ExtAdd.Enabled = dgvSMSForwardRS232Ext.Rows.Count < 16 && txtBoxBinaryHelper.isValid(txtSMSForwardRS232ExtCommand) && cmbSMSForwardRS232ExtGroup.SelectedIndex >= 0;
                                btnSMSForwardRS232ExtRemove.Enabled = dgvSMSForwardRS232Ext.SelectedRows.Count > 0;
                                btnSMSForwardRS232ExtRemoveAll.Enabled = dgvSMSForwardRS232Ext.Rows.Count > 0;
                            }
                        }
                        else
                        {
                            // Any other extra data type is read as a string array of names, one
                            // per stored number.
                            var extraDataAsArray = Memory.Common.ByteArrayToObject(extraData) as string[];
                            // Both objects are replaced with freshly constructed ones, so in this
                            // branch the event loop below works on these instead of the config
                            // read from the device.
                            usersmsConfig = new USERSMS_CONFIG(0);
                            usertestConfig = new USERTESTSMS_CONFIG();
                            var conv = new ConvertCharsPL();

                            // Names are used only when their count equals the number count. For
                            // example, three numbers with two names get three empty names.
                            if (extraDataAsArray != null && extraDataAsArray.Length == usersmsNumbers.GetSize())
                            {
                                for (int i = 0; i < usersmsNumbers.GetSize(); ++i)
                                {
                                    _lxConfiguration.PhoneNumberNotify.Add(new PhoneNumberNamePair(usersmsNumbers.Get(i), conv.ConvertRemoveDiacritics(extraDataAsArray[i])));
                                }
                            }
                            else
                            {
                                for (int i = 0; i < usersmsNumbers.GetSize(); ++i)
                                {
                                    _lxConfiguration.PhoneNumberNotify.Add(new PhoneNumberNamePair(usersmsNumbers.Get(i), ""));
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without extended SMS, every stored number gets an empty name.
                    for (int i = 0; i < usersmsNumbers.GetSize(); ++i)
                    {
                        _lxConfiguration.PhoneNumberNotify.Add(new PhoneNumberNamePair(usersmsNumbers.Get(i), ""));
                    }
                }

                RefreshPhoneNotifyTable();

                // Each event_info carries an on ID and an off ID, and a negative ID means that
                // side does not exist. The notification row is the ID divided by two with integer
                // division, so on ID 7 goes to row 3.
                ArrayList _evt_con_table = LxDevice.getEvtConTableForDevice(device.getDeviceType(), true);
                for (int i = 0; i < _evt_con_table.Count; ++i)
                {
                    event_info evt = _evt_con_table[i] as event_info;
                    int evt_on_id = evt.evt_id_on;
                    int evt_off_id = evt.evt_id_off;
                    s_phone_text s_text;
                    if (evt_on_id >= 0)
                    {
                        s_text = usersmsConfig.Get(evt_on_id);
                        // A null config entry adds nothing for that event side.
                        if (s_text != null)
                            _lxConfiguration.smsNotifications.PopulateArrayListBySPhoneText(SMS_NOTIFY_EXTRA_INFO.ACTIVE, evt_on_id / 2, s_text, 
                                usersmsNumbers, usersmsMessages, _appSettings._isSMSExtOn);
                    }
                    if (evt_off_id >= 0)
                    {
                        s_text = usersmsConfig.Get(evt_off_id);
                        if (s_text != null)
                            _lxConfiguration.smsNotifications.PopulateArrayListBySPhoneText(SMS_NOTIFY_EXTRA_INFO.NON_ACTIVE, evt_off_id / 2, s_text, 
                                usersmsNumbers, usersmsMessages, _appSettings._isSMSExtOn);
                    }
                }
                // The test notification is added only when it has at least one pair, and it uses
                // row -1 instead of an event row.
                if (usertestConfig.Get().nr_of_pairs > 0)
                {
                    _lxConfiguration.smsNotifications.PopulateArrayListBySPhoneText(SMS_NOTIFY_EXTRA_INFO.TEST_ACTIVE, -1, usertestConfig.Get(), 
                        usersmsNumbers, usersmsMessages, _appSettings._isSMSExtOn);
                }

                //sms status
                var usersmsStatus = new USERSMS_STATUS(0);
                // Cells 3 and 4 of each status row hold the form's on and off event IDs. After
                // translation, the stored message index is resolved to a message name.
                if (device.GetParam(usersmsStatus))
                {
                    usersmsStatus.PrepareFromValue();
                    int evt_on_id, evt_off_id;
                    foreach (DataGridViewRow row in dgvSMSStatus.Rows)
                    {
                        evt_on_id = (int)row.Cells[3].Value;
                        evt_off_id = (int)row.Cells[4].Value;
                        evt_on_id = device.getTranslatedEventIdForDevice(evtTranslation, evt_on_id);
                        evt_off_id = device.getTranslatedEventIdForDevice(evtTranslation, evt_off_id);
                        if (evt_on_id >= 0)
                        {
                            // An event ID beyond the status list shows an empty string. A
                            // translated ID below zero leaves the cell unchanged.
                            row.Cells[1].Value = usersmsStatus.Count > evt_on_id ? usersmsMessages.Get(usersmsStatus.Get(evt_on_id)) : "";
                        }
                        if (evt_off_id >= 0)
                        {
                            row.Cells[2].Value = usersmsStatus.Count > evt_off_id ? usersmsMessages.Get(usersmsStatus.Get(evt_off_id)) : "";
                        }
                    }
                }

                // These recalculations run only after every SMS list above has been rebuilt, since
                // they work from that final state.
                checkSMSNotifyCharsLeft();
                recalcSMSCharsLeft();
                RefreshSMSTableNew();

                var usersmsTest = new USERSMS_TEST_TIMEOUT(0);
                // A zero test timeout leaves both checkboxes unchanged. A nonzero one ticks the
                // extended or the old control, depending on _appSettings._isSMSExtOn, and shows
                // the value in seconds.
                if (device.GetParam(usersmsTest))
                {
                    if (usersmsTest.Get() > 0)
                    {
                        if (_appSettings._isSMSExtOn) // new sms
                        {
                            chkSMSEventsUserSMSTestExt.Checked = true;
                            dtpSMSEventsUserSMSTestExt.Value = System.TimeSpan.FromSeconds((double)Functions.TenMiliSecondToSecond((uint)(usersmsTest.Get())));
                        }
                        else // old sms
                        {
                            chkSMSEventsUserSMSTest.Checked = true;
                            dtpSMSEventsUserSMSTest.Value = System.TimeSpan.FromSeconds((double)Functions.TenMiliSecondToSecond((uint)(usersmsTest.Get())));
                        }
                    }
                }

                //monitoring
                //input tests
                var inputTestIPut = new INPUT_TEST_INPUTS(0);
                var inputTestOutput = new INPUT_TEST_OUTPUTS(0);
                // Both masks are required. List item i reads bit i + start, where start is 0 on
                // devices with more than two inputs and 1 otherwise. For example, with start 1,
                // item 0 reads mask 2.
                if (device.GetParam(inputTestIPut) && device.GetParam(inputTestOutput))
                {
                    uint iInputs = inputTestIPut.Get();
                    uint iOutputs = inputTestOutput.Get();
                    int start = device.getInputCount() > 2 ? 0 : 1;
                    // The outputs list uses the same offset as the inputs list.
                    int start2 = start;
                    for (int i = 0; i < cblInputTestsInputs.Items.Count; i++)
                    {
                        cblInputTestsInputs.SetItemChecked(i, (iInputs & (1 << (i + start))) != (int)0);
                    }
                    for (int i = 0; i < cblInputTestsOutputs.Items.Count; i++)
                    {
                        cblInputTestsOutputs.SetItemChecked(i, (iOutputs & (1 << (i + start2))) != (int)0);
                    }
                    var intputTestPeriod = new INPUT_TEST_PERIOD(0);
                    var intputTestDuration = new INPUT_TEST_DURATION(0);
                    // Period and duration are each filled only if their own parameter can be read.
                    if (device.GetParam(intputTestPeriod))
                        PopulateGUI_setNumericUpDownValue_TimeMS2SDECIMAL(device, intputTestPeriod, nuTestInputsPeriod);
                    if (device.GetParam(intputTestDuration))
                        PopulateGUI_setNumericUpDownValue_TimeMS2SDECIMAL(device, intputTestDuration, nuTestInputsDuration);
                }

                //monitoring options per event
                if (device.getDeviceType() != ENDeviceType.EPX400)
                {
                    // EPX400 skips this section, and its monitoring grid keeps its earlier state.
                    // The options list is sized by the device's event count.
                    var evtOptions = new EVENT_OPTIONS(device.getEventCount());
                    if (device.GetParam(evtOptions))
                    {
                        evtOptions.PrepareFromValue();
                        int evt_on_id, evt_off_id;
                        byte val;
                        bool c1, c2, c3;
                        foreach (DataGridViewRow row in dgvMonitoring.Rows)
                        {
                            // Cells 6 and 7 hold the form's on and off event IDs, which are
                            // translated before use.
                            evt_on_id = (int)row.Cells[6].Value;
                            evt_off_id = (int)row.Cells[7].Value;
                            evt_on_id = device.getTranslatedEventIdForDevice(evtTranslation, evt_on_id);
                            evt_off_id = device.getTranslatedEventIdForDevice(evtTranslation, evt_off_id);
                            // An untranslatable on ID clears cells 1, 3 and 5, and an
                            // untranslatable off ID clears cells 2 and 4.
                            if (evt_on_id < 0)
                            {
                                row.Cells[1].Value = false;
                                row.Cells[3].Value = false;
                                row.Cells[5].Value = false;
                            }
                            if (evt_off_id < 0)
                            {
                                row.Cells[2].Value = false;
                                row.Cells[4].Value = false;
                            }
                            // Bit 1 of the option byte goes to cell 1, bit 2 to cell 3 and bit 128
                            // to cell 5. For example, 0x83 sets all three, and an ID beyond the
                            // options list clears them.
                            if (evt_on_id >= 0 && evtOptions.Count > evt_on_id)
                            {
                                val = evtOptions.Get(evt_on_id);
                                c1 = (val & 1) == 1;
                                c2 = (val & 2) == 2;
                                c3 = (val & 128) == 128;
                                row.Cells[1].Value = c1;
                                row.Cells[3].Value = c2;
                                row.Cells[5].Value = c3;
                            }
                            else
                            {
                                row.Cells[1].Value = false;
                                row.Cells[3].Value = false;
                                row.Cells[5].Value = false;
                            }
                            // When the two IDs are equal, cells 2 and 4 are not written here. When
                            // they differ and the off ID is valid, cell 5, which both sides share,
                            // is overwritten by the off event's bit 128.
                            if (evt_on_id != evt_off_id)
                            {
                                if (evt_off_id >= 0 && evtOptions.Count > evt_off_id)
                                {
                                    val = evtOptions.Get(evt_off_id);
                                    c1 = (val & 1) == 1;
                                    c2 = (val & 2) == 2;
                                    c3 = (val & 128) == 128;
                                    row.Cells[2].Value = c1;
                                    row.Cells[4].Value = c2;
                                    row.Cells[5].Value = c3;
                                }
                                else
                                {
                                    row.Cells[2].Value = false;
                                    row.Cells[4].Value = false;
                                }
                            }
                        }
                    }
                }

                //reakcja na zasilanie
                PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new POWERLOST_DELAY(0), nudMonitPowerLoss);
                // The sleep voltage checkbox is ticked only for a readable nonzero value. The
                // helper reads the parameter again and scales it by 0.001 for the control.
                var tmpVolt = new DEVICE_SLEEP_VOLTAGE(0);
                if (device.GetParam(tmpVolt) && tmpVolt.Get() > 0)
                {
                    PopulateGUI_setNumericUpDownValueMulByFactor(device, new DEVICE_SLEEP_VOLTAGE(0), nudMonitPowerVoltageSleep, 0.001);
                    chkMonitPowerVoltageSleep.Checked = true;
                }

                // Both watchdog timeouts are shown in minutes. Their values also decide the
                // enabled checkboxes further down.
                PopulateGUI_setNumericUpDownValue_TimeMS2M(device, new GPRS_WATCHDOG_TIMEOUT(0), nudAdvWatchGPRSReset);
                PopulateGUI_setNumericUpDownValue_TimeMS2M(device, new GSM_WATCHDOG_TIMEOUT(0), nudAdvWatchGSMReset);
                // EPX400 is passed to WatchDogOptionToGUI as a flag, so that method can treat its
                // output checkboxes differently.
                bool bExPX = device.getDeviceType() == ENDeviceType.EPX400;
                var state = new GPRS_WATCHDOG_OPTIONS(0);
                // One options word is spread over the GPRS reset and output checkboxes and over
                // the matching no-service checkboxes on the outputs page.
                if (device.GetParam(state))
                {
                    WatchDogOptionToGUI(chkAdvWatchGPRSResetModem, chkAdvWatchGPRSResetDevice,
                        chkAdvWatchGPRSWyjSab, chkAdvWatchGPRSWyjDod, chkAdvWatchGPRSWyjDod2,
                        chkIOOutputSabNoServ, chkIOOutputAux1NoServ, chkIOOutputAux2NoServ,
                        state.Get(), bExPX);
                }
                var state2 = new GSM_WATCHDOG_OPTIONS(0);
                // GSM uses the same layout with its own checkboxes, including the no-GSM boxes of
                // the outputs page.
                if (device.GetParam(state2))
                {
                    WatchDogOptionToGUI(chkAdvWatchGSMResetModem, chkAdvWatchGSMResetDevice,
                        chkAdvWatchGSMWyjSab, chkAdvWatchGSMWyjDod, chkAdvWatchGSMWyjDod2,
                        chkIOOutputSabNoGSM, chkIOOutputAux1NoGSM, chkIOOutputAux2NoGSM,
                        state2.Get(), bExPX);
                }
                // Both enabled checkboxes follow the numeric values after loading, so a missing
                // timeout parameter leaves them tied to the earlier control value.
                chkAdvWatchGSMEnabled.Checked = nudAdvWatchGSMReset.Value > 0;
                chkAdvWatchGPRSEnabled.Checked = nudAdvWatchGPRSReset.Value > 0;
                //partycje
                var part_logic = new PART_LOGIC(2);
                // All five partition parameters must be readable, or the whole partition page
                // keeps its earlier state. Each per-partition list holds two entries.
                var part_exit_delay = new PART_EXIT_DELAY(2);
                var part_inputs = new PART_INPUTS(2);
                var part_entry_delay = new PART_ENTRY_DELAY(2);
                var partition_delayed_inputs = new PARTITION_DELAYED_INPUT(0);
                if (device.GetParam(part_logic) && device.GetParam(part_exit_delay) && device.GetParam(part_inputs) && device.GetParam(part_entry_delay) && device.GetParam(partition_delayed_inputs))
                {
                    part_logic.PrepareFromValue();
                    part_exit_delay.PrepareIntListFromValue();
                    part_inputs.PrepareIntListFromValue();
                    part_entry_delay.PrepareIntListFromValue();

                    // Arm input 0 selects the last combo item, 1 to Count - 1 select the same
                    // index, and any other value leaves the selection alone. For example, with six
                    // items, 0 selects index 5 and 3 selects index 3.
                    int iPart1ArmInput = part_logic.getInput(0);
                    int iPart2ArmInput = part_logic.getInput(1);
                    if (iPart1ArmInput >= 0)
                    {
                        if (iPart1ArmInput == 0)
                        {
                            cmbexIOPart1ArmInput.SelectedIndex = cmbexIOPart1ArmInput.Items.Count - 1;
                        }
                        else if (iPart1ArmInput < cmbexIOPart1ArmInput.Items.Count)
                        {
                            cmbexIOPart1ArmInput.SelectedIndex = iPart1ArmInput;
                        }
                    }
                    if (iPart2ArmInput >= 0)
                    {
                        if (iPart2ArmInput == 0)
                        {
                            cmbexIOPart2ArmInput.SelectedIndex = cmbexIOPart2ArmInput.Items.Count - 1;
                        }
                        else if (iPart2ArmInput < cmbexIOPart2ArmInput.Items.Count)
                        {
                            cmbexIOPart2ArmInput.SelectedIndex = iPart2ArmInput;
                        }
                    }

                    int iPart1Delayed = part_inputs.Get(0);
                    int iPart2Delayed = part_inputs.Get(1);

                    // This flag changes how input bits map to list items. When it is false, bit 0
                    // belongs to the last item and bits 1 and up to items 0 and up. When it is
                    // true, bit 0 is ignored and every item, including the last, uses bit index +
                    // 1.
                    bool tailendCharlieLogic = chklstIOPart1Inputs.Items.Count <= 2
                                               || device.getDeviceType() == ENDeviceType.LX2NB
                                               || device.getDeviceType() == ENDeviceType.LX1NB
                                               || device.getDeviceType() == ENDeviceType.LX20B;
                    // A zero mask skips the list. Otherwise only checks are added, and items whose
                    // bit is clear keep their current state.
                    if (iPart1Delayed != 0)
                    {
                        if ((iPart1Delayed & 1) != 0)
                        {
                            if (!tailendCharlieLogic) chklstIOPart1Inputs.SetItemChecked(chklstIOPart1Inputs.Items.Count - 1, true);
                        }
                        // Example with four items and the flag false: bit 0 checks item 3, and
                        // bits 1 to 3 check items 0 to 2. With the flag true, bits 1 to 4 check
                        // items 0 to 3.
                        int changedCountHelper1 = tailendCharlieLogic ? chklstIOPart1Inputs.Items.Count : chklstIOPart1Inputs.Items.Count - 1;
                        for (int i = 0; i < changedCountHelper1; i++)
                        {
                            if ((iPart1Delayed & (1 << (i + 1))) != 0)
                            {
                                chklstIOPart1Inputs.SetItemChecked(i, true);
                            }
                        }
                    }
                    // The second partition uses the same mapping on its own mask and list.
                    if (iPart2Delayed != 0)
                    {
                        if ((iPart2Delayed & 1) != 0)
                        {
                            if (!tailendCharlieLogic) chklstIOPart2Inputs.SetItemChecked(chklstIOPart2Inputs.Items.Count - 1, true);
                        }
                        int changedCountHelper2 = tailendCharlieLogic ? chklstIOPart2Inputs.Items.Count : chklstIOPart2Inputs.Items.Count - 1;
                        for (int i = 0; i < changedCountHelper2; i++)
                        {
                            if ((iPart2Delayed & (1 << (i + 1))) != 0)
                            {
                                chklstIOPart2Inputs.SetItemChecked(i, true);
                            }
                        }
                    }
                    // A positive exit delay checks the delay box only if that box is enabled. The
                    // value is shown as whole seconds in either case.
                    int iDelayExit1 = part_exit_delay.Get(0);
                    int iDelayExit2 = part_exit_delay.Get(1);
                    if (iDelayExit1 > 0)
                    {
                        chkIOPart1ArmDelay.Checked = chkIOPart1ArmDelay.Enabled;
                        PopulateGUI_setNumericUpDownValue((int)Functions.TenMiliSecondToSecond((uint)iDelayExit1), nudIOPart1ArmDelay);
                    }
                    if (iDelayExit2 > 0)
                    {
                        chkIOPart2ArmDelay.Checked = chkIOPart2ArmDelay.Enabled;
                        PopulateGUI_setNumericUpDownValue((int)Functions.TenMiliSecondToSecond((uint)iDelayExit2), nudIOPart2ArmDelay);
                    }

                    // Entry delays follow the same rule as exit delays, using the disarm
                    // checkboxes.
                    int iDelayEntry1 = part_entry_delay.Get(0);
                    int iDelayEntry2 = part_entry_delay.Get(1);
                    if (iDelayEntry1 > 0)
                    {
                        chkIOPart1DisarmDelay.Checked = chkIOPart1DisarmDelay.Enabled;
                        PopulateGUI_setNumericUpDownValue((int)Functions.TenMiliSecondToSecond((uint)iDelayEntry1), nudIOPart1DisarmDelay);
                    }
                    if (iDelayEntry2 > 0)
                    {
                        chkIOPart2DisarmDelay.Checked = chkIOPart2DisarmDelay.Enabled;
                        PopulateGUI_setNumericUpDownValue((int)Functions.TenMiliSecondToSecond((uint)iDelayEntry2), nudIOPart2DisarmDelay);
                    }


                    // A single mask serves the delayed-input lists of both partitions, so an input
                    // checked as delayed in one list is checked in the other as well where
                    // enabled.
                    uint iInputsMask = partition_delayed_inputs.Get();

                    for (int i = 0; i < chklstIOPart1InputsDelayed.Items.Count; i++)
                    {
                        // Disabled items are left untouched. Each item must be a
                        // CheckedListBoxItem; otherwise the null reference throws into the outer
                        // catch.
                        var isItemEnabled = chklstIOPart1InputsDelayed.Items[i] as ProgramatorLX.Forms.Controls.CheckedListBoxEx.CheckedListBoxItem;
                        if(isItemEnabled.Enabled) {
                            // The last item reads bit 0 unless the flag is set. In 1 << i + 1 the
                            // addition binds first, so item 2 reads mask 8.
                            if (i == chklstIOPart1InputsDelayed.Items.Count - 1 && !tailendCharlieLogic)
                            {
                                chklstIOPart1InputsDelayed.SetItemChecked(i, (iInputsMask & 1) != 0);
                            }
                            else
                            {
                                chklstIOPart1InputsDelayed.SetItemChecked(i, (iInputsMask & (UInt32)(1 << i + 1)) != (int)0);
                            }
                        }
                    }

                    for (int i = 0; i < chklstIOPart2InputsDelayed.Items.Count; i++)
                    {
                        var isItemEnabled = chklstIOPart2InputsDelayed.Items[i] as ProgramatorLX.Forms.Controls.CheckedListBoxEx.CheckedListBoxItem;
                        if (isItemEnabled.Enabled)
                        {
                            if (i == chklstIOPart2InputsDelayed.Items.Count - 1 && !tailendCharlieLogic)
                            {
                                chklstIOPart2InputsDelayed.SetItemChecked(i, (iInputsMask & 1) != 0);
                            }
                            else
                            {
                                chklstIOPart2InputsDelayed.SetItemChecked(i, (iInputsMask & (UInt32)(1 << i + 1)) != (int)0);
                            }
                        }
                    }
                }


                //sms przekazujacy
                var smsforwardNumbers = new SMSFORWARD_NUMBERS(0);
                var smsforwardConfigType = new SMSFORWARD_CONFIG_TYPE(null);
                // Each pair maps a source number index to a destination. In extended mode the
                // destination is an extended group, so ExtGroupNotify must already be filled by
                // the SMS section above. Pairs with an index out of range are skipped.
                if (device.GetParam(smsforwardNumbers) && device.GetParam(smsforwardConfigType))
                {
                    smsforwardNumbers.PrepareStrListFromValue();
                    smsforwardConfigType.PrepareFromValue();

                    if (_appSettings._isSMSExtOn)
                    {
                        for (int x = 0; x < smsforwardConfigType.getNumberOfPairs(); ++x)
                        {
                            if (smsforwardConfigType.getPair(x).source_idx < smsforwardNumbers.GetSize() &&
                                smsforwardConfigType.getPair(x).destination_idx < _lxConfiguration.ExtGroupNotify.Count)
                            {
                                _lxConfiguration.PhoneNumberSMSForward.Add(new string[2] {
                                smsforwardNumbers.Get(smsforwardConfigType.getPair(x).source_idx),
                                _lxConfiguration.ExtGroupNotify[(int)smsforwardConfigType.getPair(x).destination_idx].getName()
                            });
                            }
                        }
                    }
                    else
                    {
                        for (int x = 0; x < smsforwardConfigType.getNumberOfPairs(); ++x)
                        {
                            // Without extended SMS, both indices point into the forward number
                            // list itself.
                            if (smsforwardConfigType.getPair(x).source_idx < smsforwardNumbers.GetSize() &&
                                smsforwardConfigType.getPair(x).destination_idx < smsforwardNumbers.GetSize())
                            {
                                _lxConfiguration.PhoneNumberSMSForward.Add(new string[2] {
                                smsforwardNumbers.Get(smsforwardConfigType.getPair(x).source_idx),
                                smsforwardNumbers.Get(smsforwardConfigType.getPair(x).destination_idx)
                            });
                            }
                        }

                    }

                    RefreshSMSForwardTable();
                }

                var uartdata = new UART_DATA_BITS(0);
                if (device.GetParam(uartdata))
                {
                    // The combo index is the stored data bit count minus 5. For example, 8 selects
                    // index 3 and 5 selects index 0. Values that fail the range checks select
                    // index 0.
                    cmbRS232DataBits.SelectedIndex = uartdata.Get() - 5 < 0 || uartdata.Get() - 5 > cmbRS232DataBits.Items.Count ? 0 : (int)uartdata.Get() - 5;
                }
                //uart stop bits
                var uartstop = new UART_STOP_BITS(0);
                if (device.GetParam(uartstop))
                {
                    // The index is the stored stop bit count minus 1, so 1 selects index 0 and 2
                    // selects index 1. Values that fail the checks select index 0.
                    cmbRS232StopBits.SelectedIndex = uartstop.Get() - 1 < 0 || uartstop.Get() - 1 > cmbRS232StopBits.Items.Count ? 0 : (int)uartstop.Get() - 1;
                }
                //uart parity
                var uartparity = new UART_PARITY(0);
                if (device.GetParam(uartparity))
                {
                    // Parity and flow control use the stored value directly as the combo index. A
                    // value outside the list leaves the selection unchanged.
                    if (uartparity.Get() >= 0 && uartparity.Get() < cmbRS232Parity.Items.Count)
                        cmbRS232Parity.SelectedIndex = (int)uartparity.Get();
                }
                //uart flowCtrl
                var uartfc = new UART_FLOW_CONTROL(0);
                if (device.GetParam(uartfc))
                {
                    if (uartfc.Get() >= 0 && uartfc.Get() < cmbRS232FlowControl.Items.Count)
                        cmbRS232FlowControl.SelectedIndex = (int)uartfc.Get();
                }
                //uart send char
                var uartsendbufaftchar = new UART_SEND_CHR(0);
                // The return value is ignored. The character is used below only when bit 4 of the
                // UART options is set.
                device.GetParam(uartsendbufaftchar);
                //uart options
                var uartOptions = new UART_OPTIONS(0);
                if (device.GetParam(uartOptions))
                {
                    // Option bits as used here: 1 RX, 2 TX, 4 send after character, 8 remove
                    // tests, 16 half duplex, 32 Texecom, and 64 command sending and reception.
                    chkRS232DisableRX.Checked = IfMaskTrueThenSetTrue(uartOptions.Get(), 1);
                    chkRS232DisableTX.Checked = IfMaskTrueThenSetTrue(uartOptions.Get(), 2);
                    if (IfMaskTrueThenSetTrue(uartOptions.Get(), 4))
                    {
                        // With bit 4 set, the stored character value itself becomes the combo
                        // index. With bit 4 clear, the last combo item is selected.
                        cmbRS232SendBufferAfterCharacter.SelectedIndex = (int)uartsendbufaftchar.Get();
                    }
                    else
                    {
                        cmbRS232SendBufferAfterCharacter.SelectedIndex = cmbRS232SendBufferAfterCharacter.Items.Count - 1;
                    }
                    chkRS232RemoveTests.Checked = IfMaskTrueThenSetTrue(uartOptions.Get(), 8);
                    chkRS232EnableCommandSendingAndReception.Checked = IfMaskTrueThenSetTrue(uartOptions.Get(), 64);
                    chkRS232EnableHalfDuplex.Checked = IfMaskTrueThenSetTrue(uartOptions.Get(), 16);
                    // The Texecom box is ticked only when Texecom support is enabled in the
                    // settings and bit 32 is set.
                    chkTexEnable.Checked = _appSettings._isTexecomOn && IfMaskTrueThenSetTrue(uartOptions.Get(), 32);
                }
                //uart test message
                var uarttestRecv = new UART_TEST_RECV_MSG(new byte[0]);
                if (device.GetParam(uarttestRecv))
                {
                    // The raw bytes are kept in the text box's Tag, and the helper builds the
                    // visible text from them.
                    txtRS232TestMessage.Tag = uarttestRecv.GetBytes();
                    txtBoxBinaryHelper.updateTxt(txtRS232TestMessage, 32);
                    // The check-tests box is decided only when a test message exists. Because
                    // GetParam's result is ignored, an unreadable timeout keeps the constructed 0
                    // and leaves the box unchecked.
                    if (txtRS232TestMessage.Text.Length > 0)
                    {
                        var uarttestRecvTimeout = new UART_TEST_MSG_TIMEOUT(0);
                        device.GetParam(uarttestRecvTimeout);
                        chkRS232CheckTests.Checked = uarttestRecvTimeout.Get() != (uint)0;
                    }
                }
                //uart baudrate
                var uartbaudrate = new UART_BR(0);
                if (device.GetParam(uartbaudrate))
                {
                    // On these three types the stored baud value also drives the transparent-mode
                    // checkbox: 1200 or more ticks it. For example, 600 unticks it and 9600 ticks
                    // it.
                    if (device.getDeviceType() == ENDeviceType.PX200NB || device.getDeviceType() == ENDeviceType.EPX400 || device.getDeviceType() == ENDeviceType.LX20B)
                    {
                        // device specific bit rate options
                        uint transparentModeTrigger = uartbaudrate.Get();
                        checkBoxRS232TransparentTrueMonitorFalse.Checked = transparentModeTrigger >= 1200;
                    }
                    // The baud value is matched as text against the combo items. A value with no
                    // matching item selects index 0.
                    int idx = cmbRS232BaudRate.Items.IndexOf(uartbaudrate.Get().ToString());
                    cmbRS232BaudRate.SelectedIndex = idx < 0 ? 0 : idx;
                }
                // The UART flush time, flush length and test period are filled last. The test
                // period helper gets 10 as its default.
                PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new UART_FLUSH_TIMEOUT(0), nudRS232SendBufferAfterTime);
                PopulateGUI_setNumericUpDownValue(device, new UART_FLUSH_LEN(0), nudRS232SendBufferAfterCharacterCount);
                PopulateGUI_setNumericUpDownValueWithDefault_TimeMS2S(device, new UART_TEST_MSG_TIMEOUT(0), nudRS232TestMessageCheckPeriod, 10);

                //pstn setup
                if (device.hasPSTN_GATE() && _currentDeviceType != ENDeviceType.EPX400)
                {
                    // Devices with a PSTN gate use the gate layout. EPX400 always uses the plain
                    // PSTN layout, even when it has a gate. This test reads _currentDeviceType,
                    // not device.getDeviceType().
                    PopulateGUI_PSTN_GATE(device);
                }
                else if (device.hasPSTN() || _currentDeviceType == ENDeviceType.EPX400)
                {
                    PopulateGUI_PSTN(device);
                }

                // The dialer mode is picked by priority: the dual-voice bit selects both numbers,
                // otherwise any non-empty number selects one. With neither, the mode buttons keep
                // their earlier state.
                if (device.hasDialer())
                {
                    //dialer
                    PopulateGUI_setTxtBoxValue(device, new VOICE0(""), txtDialerNumber1);
                    PopulateGUI_setTxtBoxValue(device, new VOICE1(""), txtDialerNumber2);
                    if ((uiGlobalOptions & GLOBAL_OPTIONS.MSK_DUAL_VOICE) != 0)
                    {
                        rbtDialerBoth.Checked = true;
                    }
                    else if (txtDialerNumber1.Text.Length > 0 || txtDialerNumber2.Text.Length > 0)
                    {
                        rbtDialerOne.Checked = true;
                    }
                    // Everything below is skipped while the don't-use option is checked, so the
                    // dialer settings of an unused dialer stay at their reset values.
                    if (!rbtDialerDontUse.Checked)
                    {
                        // tester czasowy 1
                        var voiceTest0period = new VOICE_TEST0_PERIOD(0);
                        // A zero or unreadable test period unticks its checkbox. A nonzero one is
                        // shown in minutes and ticks it.
                        if (device.GetParam(voiceTest0period) && voiceTest0period.Get() != 0)
                        {
                            PopulateGUI_setNumericUpDownValue_TimeMS2M(device, new VOICE_TEST0_PERIOD(0), nudDialerTestInterval1);
                            chkDialerTestInterval1.Checked = true;
                        }
                        else
                        {
                            chkDialerTestInterval1.Checked = false;
                        }
                        // tester czasowy 2
                        var voiceTest1period = new VOICE_TEST1_PERIOD(0);
                        if (device.GetParam(voiceTest1period) && voiceTest1period.Get() != 0)
                        {
                            PopulateGUI_setNumericUpDownValue_TimeMS2M(device, new VOICE_TEST1_PERIOD(0), nudDialerTestInterval2);
                            chkDialerTestInterval2.Checked = true;
                        }
                        else
                        {
                            chkDialerTestInterval2.Checked = false;
                        }
                        // protokol nr 1
                        var voiceOption0 = new VOICE_OPTIONS0(0);
                        if (device.GetParam(voiceOption0))
                        {
                            // Only bit 0 of the voice options selects the protocol. The chosen
                            // index is used below when event codes are written.
                            cmbDialerProto1.SelectedIndex = (voiceOption0.Get() & 0x1) == 0 ? 0 : 1;
                        }
                        // protokol nr 2
                        var voiceOption1 = new VOICE_OPTIONS1(0);
                        if (device.GetParam(voiceOption1))
                        {
                            cmbDialerProto2.SelectedIndex = (voiceOption1.Get() & 0x1) == 0 ? 0 : 1;
                        }

                        // Repeat counts, pause minutes and delay seconds for both dialer numbers
                        // are filled by the helpers, each reading its own parameter.
                        PopulateGUI_setNumericUpDownValue(device, new VOICE_REPEAT0(0), nudDialerAttempts1);
                        PopulateGUI_setNumericUpDownValue(device, new VOICE_REPEAT1(0), nudDialerAttempts2);
                        PopulateGUI_setNumericUpDownValue_TimeMS2M(device, new VOICE_LOCK0(0), nudDialerPause1);
                        PopulateGUI_setNumericUpDownValue_TimeMS2M(device, new VOICE_LOCK1(0), nudDialerPause2);
                        PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new VOICE_INTERSPACE0(0), nudDialerDelay1);
                        PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new VOICE_INTERSPACE1(0), nudDialerDelay2);

                        PopulateGUI_setTxtBoxValue(device, new VOICE_ACCOUNT0(""), txtDialerAcctNum1);
                        PopulateGUI_setTxtBoxValue(device, new VOICE_ACCOUNT1(""), txtDialerAcctNum2);

                        var voiceEventCodes0 = new VOICE0_EVENT_CODES(0);
                        // Cells 5 and 6 hold the open and close event IDs. A non-negative ID that
                        // fails translation skips the whole row, while a negative ID is kept as
                        // stored.
                        if (device.GetParam(voiceEventCodes0))
                        {
                            voiceEventCodes0.PrepareStrListFromValue();
                            int evt_open_id, evt_close_id;
                            foreach (DataGridViewRow row in dgvDialerEvents1.Rows)
                            {
                                evt_open_id = (int)row.Cells[5].Value;
                                evt_close_id = (int)row.Cells[6].Value;
                                if (evt_open_id >= 0)
                                {
                                    evt_open_id = device.getTranslatedEventIdForDevice(evtTranslation, evt_open_id);
                                    if (evt_open_id < 0) continue;
                                }
                                if (evt_close_id >= 0)
                                {
                                    evt_close_id = device.getTranslatedEventIdForDevice(evtTranslation, evt_close_id);
                                    if (evt_close_id < 0) continue;
                                }

                                // The open code goes to column 1 and, when the close ID is valid
                                // and different, the close code goes to column 3. Each code is
                                // written only if the code list is long enough.
                                if (evt_open_id >= 0)
                                {
                                    if (voiceEventCodes0.GetSize() > evt_open_id)
                                        setDialerEventCode(cmbDialerProto1.SelectedIndex == 0, row, 1, voiceEventCodes0.Get(evt_open_id));
                                    if (evt_close_id >= 0 && evt_close_id != evt_open_id && voiceEventCodes0.GetSize() > evt_close_id)
                                        setDialerEventCode(cmbDialerProto1.SelectedIndex == 0, row, 3, voiceEventCodes0.Get(evt_close_id));
                                }
                                else if (evt_open_id == -1)
                                {
                                    var tmp_vtm = new VOICE0_TEST_MSG("");
                                    if (device.GetParam(tmp_vtm))
                                    {
                                        setDialerEventCode(cmbDialerProto1.SelectedIndex == 0, row, 1, tmp_vtm.Get());
                                    }
                                }
                            }
                        }
                        var voiceEventCodes1 = new VOICE1_EVENT_CODES(0);
                        // The second dialer uses the same row rules with its own codes, protocol
                        // and grid.
                        if (device.GetParam(voiceEventCodes1))
                        {
                            voiceEventCodes1.PrepareStrListFromValue();
                            int evt_open_id, evt_close_id;
                            foreach (DataGridViewRow row in dgvDialerEvents2.Rows)
                            {
                                evt_open_id = (int)row.Cells[5].Value;
                                evt_close_id = (int)row.Cells[6].Value;
                                if (evt_open_id >= 0)
                                {
                                    evt_open_id = device.getTranslatedEventIdForDevice(evtTranslation, evt_open_id);
                                    if (evt_open_id < 0) continue;
                                }
                                if (evt_close_id >= 0)
                                {
                                    evt_close_id = device.getTranslatedEventIdForDevice(evtTranslation, evt_close_id);
                                    if (evt_close_id < 0) continue;
                                }

                                if (evt_open_id >= 0)
                                {
                                    if (voiceEventCodes1.GetSize() > evt_open_id)
                                        setDialerEventCode(cmbDialerProto2.SelectedIndex == 0, row, 1, voiceEventCodes1.Get(evt_open_id));
                                    if (evt_close_id >= 0 && evt_close_id != evt_open_id && voiceEventCodes1.GetSize() > evt_close_id)
                                        setDialerEventCode(cmbDialerProto2.SelectedIndex == 0, row, 3, voiceEventCodes1.Get(evt_close_id));
                                }
                                else if (evt_open_id == -1)
                                {
                                    var tmp_vtm = new VOICE1_TEST_MSG("");
                                    if (device.GetParam(tmp_vtm))
                                    {
                                        setDialerEventCode(cmbDialerProto2.SelectedIndex == 0, row, 1, tmp_vtm.Get());
                                    }
                                }
                            }
                        }
                    }
                }
                //ec options
                if (_appSettings._isECCountersOn)
                {
                    var ec_options = new EC_OPTIONS(0);
                    if (device.GetParam(ec_options))
                    {
                        // Type bits are checked in priority order: 1 gives type 1, otherwise 2
                        // gives type 2, otherwise 8 gives type 3. For example, 3 selects type 1,
                        // and with none of these bits the type combo keeps its earlier index.
                        uint ec_opts = ec_options.Get();
                        if ((ec_opts & 1) == 1)
                        {
                            cmbCustomCounterType.SelectedIndex = 1;
                        }
                        else if ((ec_opts & 2) == 2)
                        {
                            cmbCustomCounterType.SelectedIndex = 2;
                        }
                        else if ((ec_opts & 8) == 8)
                        {
                            cmbCustomCounterType.SelectedIndex = 3;
                        }

                        // Bit 4 is independent of the type bits.
                        chkCustomCounterCheckTestsDontResend.Checked = (ec_opts & 4) == 4;

                        var ec_sn = new EC_SN_NUMBERS(0);
                        var ec_rq = new EC_TSTMSG_REQ(0);
                        var ec_res = new EC_TSTMSG_RES(0);
                        if (device.GetParam(ec_sn) && device.GetParam(ec_rq) && device.GetParam(ec_res))
                        {
                            ec_sn.PrepareStrListFromValue();
                            ec_rq.PrepareStrListFromValue();
                            ec_res.PrepareStrListFromValue();

                            // One row is added per index up to the longest of the three lists, and
                            // a list that is shorter shows an empty string. The columns are, in
                            // order, row number, serial, response and request.
                            int iToRead = Math.Max(Math.Max(ec_sn.GetSize(), ec_rq.GetSize()), ec_res.GetSize());

                            for (int i = 0; i < iToRead; i++)
                            {
                                // Rows are numbered from the grid's current row count plus one, so
                                // rows already present would shift the numbering.
                                dgvCustomCounterSerialNumbers.Rows.Add(
                                    (dgvCustomCounterSerialNumbers.Rows.Count + 1).ToString(),
                                    ec_sn.GetSize() > i ? ec_sn.Get(i) : "",
                                    ec_res.GetSize() > i ? getEscapedBytesECMessage(ec_res.GetBytes(i)) : "",
                                    ec_rq.GetSize() > i ? getEscapedBytesECMessage(ec_rq.GetBytes(i)) : ""
                                );
                            }
                        }

                        var ec_req_period = new EC_REQ_PERIOD(0);
                        if (device.GetParam(ec_req_period))
                        {
                            // Sending tests counts as on only when a counter type other than index
                            // 0 is selected and the period is nonzero. Otherwise the period
                            // control is disabled.
                            chkCustomCounterSendTests.Checked = cmbCustomCounterType.SelectedIndex != 0 && ec_req_period.Get() != 0;
                            if (chkCustomCounterSendTests.Checked)
                            {
                                PopulateGUI_setNumericUpDownValueWithDefault_TimeMS2S(device, new EC_REQ_PERIOD(0), nudCustomCounterSendTestPeriod, 10);
                            }
                            else
                            {
                                nudCustomCounterSendTestPeriod.Enabled = false;
                            }
                        }
                        var ec_res_to = new EC_RES_TIMEOUT(0);
                        if (device.GetParam(ec_res_to))
                        {
                            // Checking tests uses the same rule with the response timeout.
                            chkCustomCounterCheckTests.Checked = cmbCustomCounterType.SelectedIndex != 0 && ec_res_to.Get() != 0;
                            if (chkCustomCounterCheckTests.Checked)
                            {
                                PopulateGUI_setNumericUpDownValueWithDefault_TimeMS2S(device, new EC_RES_TIMEOUT(0), nudCustomCounterCheckTestPeriod, 10);
                            }
                            else
                            {
                                nudCustomCounterCheckTestPeriod.Enabled = false;
                            }
                        }
                    }
                }
                if (_appSettings._isTexecomOn)
                {
                    var datacall_nummbers = new DATACALL_NUMBERS(0);
                    if (device.GetParam(datacall_nummbers))
                    {
                        // The allow list is emptied before it is rebuilt. Each stored number gets
                        // an empty name.
                        datacall_nummbers.PrepareStrListFromValue();
                        _lxConfiguration.PhoneNumberTexecomAllow.Clear();
                        for (int x = 0; x < datacall_nummbers.GetSize(); ++x)
                            _lxConfiguration.PhoneNumberTexecomAllow.Add(new PhoneNumberNamePair(datacall_nummbers.Get(x), ""));
                        RefreshPhoneTexecomAllowTable();
                    }

                    var texTimeoutEnable = new DATACALL_TIMEOUT(0);
                    // A zero timeout leaves the timeout checkbox unchanged. A nonzero one ticks it
                    // and shows the value in seconds.
                    if (device.GetParam(texTimeoutEnable) && texTimeoutEnable.Get() != 0)
                    {
                        chkTexTimeoutEnable.Checked = true;
                        PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new DATACALL_TIMEOUT(0), nudTexTimeout);
                    }
                }
                //ex201pv
                if (_appSettings._isEX201PV)
                {
                    PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new EXSB_SECOND_CODE_TIMEOUT(0), nudEX201PVTimeForSecondCode);
                    PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new EXSB_SERVER_TIMEOUT(0), nudEX201PVTimeAcceptCode);
                    var counter = new EXSB_BAD_CODE_COUNTER(0);
                    // The bad code limit is on only for a readable nonzero counter, which is then
                    // read again to fill the numeric control.
                    if (device.GetParam(counter) && counter.Get() != 0)
                    {
                        chkEX201PVBadCodesLimit.Checked = true;
                        PopulateGUI_setNumericUpDownValue(device, new EXSB_BAD_CODE_COUNTER(0), nudEX201PVBadCodesLimit);
                    }
                    else
                    {
                        chkEX201PVBadCodesLimit.Checked = false;
                    }

                    if (extraDataEx20_1PV != null)
                    {
                        // The extra data decides master or slave. Only a master gets an enabled
                        // master group and enabled count fields.
                        rbtEX201PVIsMaster.Checked = extraDataEx20_1PV.isMaster;
                        rbtEX201PVIsSlave.Checked = !extraDataEx20_1PV.isMaster;
                        grpEX201PVMaster.Enabled = extraDataEx20_1PV.isMaster;

                        lblEX201PVUserCount.Enabled = txtEX201PVUserCount.Enabled = extraDataEx20_1PV.isMaster;
                        lblEX201PVFirstTimeCount.Enabled = txtEX201PVFirstTimeCount.Enabled = extraDataEx20_1PV.isMaster;
                        lblEX201PVEmergencyCount.Enabled = txtEX201PVEmergencyCount.Enabled = extraDataEx20_1PV.isMaster;

                        // Each count is shown as total and valid joined by a slash. For example,
                        // 12 codes of which 10 are valid show "12/10".
                        txtEX201PVUserCount.Text = extraDataEx20_1PV.userCodesCount + "/" + extraDataEx20_1PV.userCodesCountValid;
                        txtEX201PVFirstTimeCount.Text = extraDataEx20_1PV.firstTimeCodesCount + "/" + extraDataEx20_1PV.firstTimeCodesCountValid;
                        txtEX201PVEmergencyCount.Text = extraDataEx20_1PV.emergencyCodesCount + "/" + extraDataEx20_1PV.emergencyCodesCountValid;
                    }
                    else
                    {
                        // Without extra data, the master group is enabled only when the
                        // configuration type is EX20, and the count fields stay disabled.
                        grpEX201PVMaster.Enabled = _lxConfiguration.DeviceType == ENDeviceType.EX20; //only master can be modified

                        lblEX201PVUserCount.Enabled = txtEX201PVUserCount.Enabled = false;
                        lblEX201PVFirstTimeCount.Enabled = txtEX201PVFirstTimeCount.Enabled = false;
                        lblEX201PVEmergencyCount.Enabled = txtEX201PVEmergencyCount.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is shown. When _bBlockMainForm is set, CancelActions also runs.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                if (_bBlockMainForm) CancelActions();
            }
            finally
            {
                // Runs after success and after an error alike, so the form is never left blocked
                // and later user edits are no longer treated as loading.
                BlockForm(false);
                _bLoading = false;
            }
        }

        #endregion
    }
}
