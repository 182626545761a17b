/*
 * Hosts one InputEntryCPX row per entry in inputMod.InputList, stacked in panelEntries. The
 * constructor builds the rows through SetInputsList and then gives every row one shared
 * FocusChanger covering all their controls. GetDeviceData copies the loaded model into the rows,
 * and SetDeviceData copies the rows back into InputList by index. ChangeNames pushes edited line
 * names into a caller's list. SetLocale reapplies localized resources to this control, its labels
 * and every row.
 */
using FocusChanger = Configurator.Common.FocusChanger;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ProgramatorLX.Model;
using System.Globalization;
using ProgramatorLX.Common;

namespace ProgramatorLX.Forms.Controls.InputsOutputs
{
    public partial class InputControlCPX : UserControl
    {
        protected frmProgLX mainFrame;
        protected System.ComponentModel.ComponentResourceManager resManager;
        /// <summary>
        /// Kultura w jakiej ma być wyświetlona kontrolka.
        /// </summary>
        protected CultureInfo currentCul;

        public List<InputEntryCPX> Entries { get; set; }

        public CPXInputModule inputMod { get; set; }

        /// <summary>
        /// inputMod must be set before SetInputsList, which reads InputList and devType. Entries
        /// must exist because SetInputsList clears it.
        /// </summary>
        public InputControlCPX(ref CPXInputModule inputModule)
        {
            inputMod = inputModule;
            
            InitializeComponent();

            resManager = new System.ComponentModel.ComponentResourceManager(GetType());

            Entries = new List<InputEntryCPX>();

            SetInputsList(inputMod.enableMixedInput); 

            // kontrolki do zarządzania przenoszeniem focusa
            List<Control> filterList = new List<Control>();
            for (int i = 0; i < Entries.Count; i++)
            {
                filterList.AddRange(Entries[i].GetControls());
            }

            // Built after the rows exist, so only rows present now receive it. Rows created by a
            // later SetInputsList call get none.
            var fc = new FocusChanger(filterList, 11);

            for (int i = 0; i < Entries.Count; i++)
            {
                Entries[i].FocusChanger = fc;
            }
        }

        /// <summary>
        /// Aktualizuje dane na urządzeniu.
        /// </summary>
        public virtual void SetDeviceData()
        {
            // Row i maps to InputList[i], and the counts match since SetInputsList sizes Entries
            // from InputList. The item is written back so the list holds whatever SaveDeviceData
            // leaves in inp.
            for (int i = 0; i < this.Entries.Count; i++)
            {
                var inp = this.inputMod.InputList[i];
                this.Entries[i].SaveDeviceData(ref inp);
                this.inputMod.InputList[i] = inp;
            }
        }

        /// <summary>
        /// Pobiera dane z urządzenia. Nie wywołuje operacji komunikacji z urządzeniem (powoduje aktualizację kontrolek na postawie załadowanych już danych).
        /// </summary>
        public virtual void GetDeviceData()
        {
            for (int i = 0; i < this.Entries.Count; i++)
            {
                Entries[i].LoadDeviceData(this.inputMod.GetInput(i));
            }
        }

        /// <summary>
        /// Ustawia zasoby kontrolki pod dany język.
        /// </summary>
        /// <param name="cul">Kultura.</param>
        public virtual void SetLocale(CultureInfo cul)
        {
            this.currentCul = cul;

            // "$this" is the resource key for the control itself.
            this.resManager.ApplyResources(this, "$this", cul);

            // Covers direct children and the group box's labels, by control name. Rows live inside
            // panelEntries, so they are localized through their own SetLocale below.
            foreach (Control ctrl in this.Controls)
            {
                this.resManager.ApplyResources(ctrl, ctrl.Name, cul);
            }
            foreach (Control ctrl in gbInterlocking.Controls)
            {
                this.resManager.ApplyResources(ctrl, ctrl.Name, cul);
            }

            for (int i = (this.Entries.Count - 1); i >= 0; --i)
            {
                Entries[i].SetLocale(cul);
            }
        }

        public void SetInputsList(bool enableMixedInput)
        {
            // Fills the list with nulls sized to InputList so the loop below can assign by index.
            panelEntries.Controls.Clear();
            Entries.Clear();
            Entries.AddRange(new InputEntryCPX[inputMod.InputList.Count]);

            // Rows are added from last to first with Dock Top. The control added last docks first
            // against the top edge, so row 1 ends up at the top.
            for (int i = Entries.Count - 1; i >= 0; --i)
            {
                // Only rows 1 to 7 receive enableMixedInput. The three flags come from devType;
                // for example, CPX220NWB sets all three true, and CPX200NB sets only the first.
                if (i < 7)
                    Entries[i] = new InputEntryCPX(i + 1, enableMixedInput, (inputMod.devType == ENDeviceType.CPX200NB || inputMod.devType == ENDeviceType.CPX200NWB || inputMod.devType == ENDeviceType.CPX220NWB), (inputMod.devType == ENDeviceType.CPX200NW || inputMod.devType == ENDeviceType.CPX200NWB || inputMod.devType == ENDeviceType.CPX220NWB), (inputMod.devType == ENDeviceType.CPX220NWB));
                else
                    Entries[i] = new InputEntryCPX(i + 1, (inputMod.devType == ENDeviceType.CPX200NB || inputMod.devType == ENDeviceType.CPX200NWB || inputMod.devType == ENDeviceType.CPX220NWB), (inputMod.devType == ENDeviceType.CPX200NW || inputMod.devType == ENDeviceType.CPX200NWB || inputMod.devType == ENDeviceType.CPX220NWB), (inputMod.devType == ENDeviceType.CPX220NWB));
                Entries[i].Dock = DockStyle.Top;
                panelEntries.Controls.Add(Entries[i]);
            }
        }

        /// <summary>
        /// Aktualizuje nazwy linii, na podstawie uprzednio zmiennionych wartości
        /// </summary>
        /// <param name="list">Lista obecnie przechowywanych danych</param>
        public void ChangeNames(List<CPXInputModel> list)
        {
            foreach (var entry in Entries)
            {
                if (entry.isChanged)
                {
                    // LineId is 1-based (rows are created with i + 1). A row beyond the list is
                    // skipped and stays flagged as changed.
                    if (entry.LineId - 1 < list.Count)
                    {
                        list[entry.LineId - 1].LineName = entry.GetLineName();
                        entry.isChanged = false;
                    }
                }
            }
        }      
    }
}
