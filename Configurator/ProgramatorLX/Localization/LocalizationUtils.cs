/*
 * Re-applies designer resources for a chosen culture across a control tree. SwitchLocale changes
 * the thread's UI culture and, only when it differs, calls ApplyResources(Control, CultureInfo),
 * which applies the control's own entries and walks its children through the collection overload.
 * That walk recurses into child controls, components of a panel's container, grid column headers
 * and tool strip items, following menu drop-downs. Controls implementing ISwitchLocale relabel
 * themselves instead. The ComboBox and CheckedListBox helpers are not reached from this walk.
 */
using Configurator.Localization;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace ProgramatorLX.Localization
{
    internal abstract class LocalizationUtils
    {
        /// <summary>
        /// Works in three passes over the siblings: suspend layout on all, apply resources, then
        /// resume all, so each container lays out once after every change instead of after each
        /// one. Resources are matched by each control's Name, e.g. a button named btnOk takes keys
        /// such as btnOk.Text.
        /// </summary>
        public static void ApplyResources(ComponentResourceManager resources, Control.ControlCollection components, CultureInfo cultureInfo)
        {
            foreach (Control ctrl in components)
            {
                ctrl.SuspendLayout();
            }

            foreach (Control ctrl in components)
            {
                resources.ApplyResources(ctrl, ctrl.Name, cultureInfo);

                ISwitchLocale switchable = ctrl as ISwitchLocale;
                if (switchable != null)
                {
                    // The control relabels itself with the culture. The continue skips its
                    // children and the Panel, DataGridView and ToolStrip handling below, so all of
                    // that is left to its own SwitchLocale.
                    switchable.SwitchLocale(cultureInfo);
                    continue;
                }

                ApplyResources(resources, ctrl.Controls, cultureInfo);

                Panel panel = ctrl as Panel;
                // Container may be null. When present, its components go through the Component
                // overload, which handles only Control instances.
                if (panel != null && panel.Container != null)
                {
                    foreach (Component comp in panel.Container.Components)
                    {
                        ApplyResources(resources, comp, cultureInfo);
                    }
                }

                DataGridView grid = ctrl as DataGridView;
                if (grid != null)
                {
                    foreach (DataGridViewColumn column in grid.Columns)
                    {
                        // Header keys are the column name plus ".HeaderText", e.g.
                        // colName.HeaderText. GetString returns null for a missing key, and that
                        // value is assigned as it stands.
                        column.HeaderText = resources.GetString(column.Name + ".HeaderText", cultureInfo);
                    }
                }

                ToolStrip strip = ctrl as ToolStrip;
                if (strip != null)
                {
                    foreach (ToolStripItem item in strip.Items)
                    {
                        ApplyResources(resources, item, cultureInfo);
                    }
                }
            }

            foreach (Control ctrl in components)
            {
                ctrl.ResumeLayout();
            }
        }

        public static void ApplyResources(ComponentResourceManager resources, ToolStripItem item, CultureInfo cultureInfo)
        {
            // Applies the item's own entries, then descends only into drop-down items of menu
            // items, so submenus at any depth are covered.
            resources.ApplyResources(item, item.Name, cultureInfo);

            ToolStripMenuItem menuItem = item as ToolStripMenuItem;
            if (menuItem != null)
            {
                foreach (ToolStripItem subItem in menuItem.DropDownItems)
                {
                    ApplyResources(resources, subItem, cultureInfo);
                }
            }
        }

        public static void ApplyResources(ComponentResourceManager resources, Component component, CultureInfo cultureInfo)
        {
            Control ctrl = component as Control;
            if (ctrl != null)
            {
                resources.ApplyResources(ctrl, ctrl.Name, cultureInfo);
                ApplyResources(resources, ctrl.Controls, cultureInfo);
            }
        }

        public static void ApplyResourcesInternal(ComponentResourceManager resources, ComboBox cmb, CultureInfo cultureInfo)
        {
            if (cmb != null)
            {
                for (int i = 0; i < cmb.Items.Count; i++)
                {
                    // Index 0 uses <Name>.Items and index i appends i, so a combo named cmbMode
                    // with three items reads cmbMode.Items, cmbMode.Items1 and cmbMode.Items2. The
                    // item count is kept and only existing slots are replaced.
                    string key = cmb.Name + ".Items";
                    if (i > 0)
                    {
                        key += i.ToString();
                    }
                    cmb.Items[i] = resources.GetString(key, cultureInfo);
                }
            }
        }

        public static void ApplyResourcesInternal(ComponentResourceManager resources, CheckedListBox clb, CultureInfo cultureInfo)
        {
            if (clb != null)
            {
                for (int i = 0; i < clb.Items.Count; i++)
                {
                    string key = clb.Name + ".Items";
                    if (i > 0)
                    {
                        key += i.ToString();
                    }
                    clb.Items[i] = resources.GetString(key, cultureInfo);
                }
            }
        }

        public static void ApplyResources(Control control, CultureInfo cultureInfo)
        {
            control.SuspendLayout();

            // The manager reads the resources of the control's runtime type. The same manager
            // serves every descendant, so nested controls are looked up by Name in that type's
            // resources. "$this" is the designer key for the control itself.
            ComponentResourceManager resources = new ComponentResourceManager(control.GetType());
            resources.ApplyResources(control, "$this", cultureInfo);
            ApplyResources(resources, control.Controls, cultureInfo);

            Panel panel = control as Panel;
            if (panel != null && panel.Container != null)
            {
                foreach (Component comp in panel.Container.Components)
                {
                    ApplyResources(resources, comp, cultureInfo);
                }
            }

            ToolStrip strip = control as ToolStrip;
            if (strip != null)
            {
                foreach (ToolStripItem item in strip.Items)
                {
                    ApplyResources(resources, item, cultureInfo);
                }
            }

            control.ResumeLayout();
        }

        public static void SwitchLocale(Control control, string locale)
        {
            // GetCultureInfo throws CultureNotFoundException for an unknown name.
            CultureInfo newCulture = CultureInfo.GetCultureInfo(locale);
            CultureInfo currentCulture = Thread.CurrentThread.CurrentUICulture;
            // Nothing is reapplied when the requested culture already equals the thread's UI
            // culture. Otherwise the thread culture is set first, so later lookups on this thread
            // that pass no culture also use it.
            if (!newCulture.Equals(currentCulture))
            {
                Thread.CurrentThread.CurrentUICulture = newCulture;
                ApplyResources(control, newCulture);
            }
        }
    }
}
