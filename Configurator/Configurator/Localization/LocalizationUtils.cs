/*
 * Applies localized resource values for a chosen culture to a Windows Forms control tree. The
 * entry point taking only a control and a culture builds a resource manager for the control's
 * runtime type and applies the root's "$this" entries. It then walks the child collection
 * recursively: each child gets its own named entries, and the walk goes down through nested
 * controls, panel container components, grid column headers and tool strip items. Controls
 * implementing ISwitchLocale are handed the culture and localize themselves instead. The combo box
 * and checked list box helpers rewrite list items by index and run only when called directly.
 */
using System.ComponentModel;
using System.Globalization;
using Configurator.Resources;
using System.Windows.Forms;

namespace Configurator.Localization
{
    /// <summary>
    /// LocalizationUtils
    /// </summary>
    abstract class LocalizationUtils
    {
        /// <summary>
        /// Applies the resources.
        /// </summary>
        /// <param name="resources">The resources.</param>
        /// <param name="components">The components.</param>
        public static void ApplyResources(ComponentResourceManager resources, Control.ControlCollection components, CultureInfo cultureInfo)
        {
            // Layout is suspended on all siblings before any values change and resumed only after
            // the whole collection is done, so each control lays out once rather than after every
            // property set.
            foreach (var component in components)
                ((Control)component).SuspendLayout();

            foreach (var component in components)
            {
                resources.ApplyResources(component, ((Control)component).Name, cultureInfo);
            
                // ISwitchLocale controls handle their own subtree, so their children are not
                // walked here.
                if (component is ISwitchLocale)
                    ((ISwitchLocale) component).SwitchLocale(cultureInfo);
                else
                {                 

                    ApplyResources(resources, ((Control) component).Controls, cultureInfo);

                    if (component is Panel)
                    {
                        var panel = component as Panel;
                        if (panel.Container != null)
                        {
                            // Only container components that are Controls receive resources; the
                            // Component overload ignores the rest.
                            foreach (Component comp in panel.Container.Components)
                                ApplyResources(resources, comp, cultureInfo);
                        }
                    }

                    if (component is DataGridView)
                    {
                        // Each header is read from the key "<columnName>.HeaderText".
                        foreach (DataGridViewColumn dataGridViewColumn in ((DataGridView)component).Columns)
                            dataGridViewColumn.HeaderText = resources.GetString(dataGridViewColumn.Name + ".HeaderText", cultureInfo);
                    }

                    if (component is ToolStrip)
                    {
                        // Tool strip items are not in the Controls collection, so they need this
                        // separate pass.
                        foreach (var item in ((ToolStrip)component).Items)
                            ApplyResources(resources, (ToolStripItem)item, cultureInfo);
                    }
                }
            }
                
            foreach (var component in components)
                ((Control)component).ResumeLayout();
        }

        public static void ApplyResources(ComponentResourceManager resources, ToolStripItem item, CultureInfo cultureInfo)
        {
            resources.ApplyResources(item, item.Name, cultureInfo);
            // Menu items recurse through DropDownItems, so submenus at any depth are localized.
            if (item is ToolStripMenuItem)
            {
                foreach (var i in ((ToolStripMenuItem)item).DropDownItems)
                    ApplyResources(resources, (ToolStripItem)i, cultureInfo);
            }
        }

        public static void ApplyResources(ComponentResourceManager resources, Component component, CultureInfo cultureInfo)
        {
            // Non-control components carry no Name, so they are skipped.
            if (component is Control)
            {
                resources.ApplyResources(component, ((Control)component).Name, cultureInfo);
                ApplyResources(resources, ((Control)component).Controls, cultureInfo);    
            }
        }

        public static void ApplyResourcesInternal(ComponentResourceManager resources, ComboBox cmb, CultureInfo cultureInfo)
        {
            if (cmb != null)
            {
                for (var i = 0; i < cmb.Items.Count; i++)
                {
                    // Keys follow the designer's list numbering: for a combo box named cbo, item 0
                    // reads "cbo.Items", item 1 reads "cbo.Items1" and item 2 reads "cbo.Items2".
                    var resName = cmb.Name + ".Items";
                    if (i > 0)
                        resName +=i;

                    var str = resources.GetString(resName, cultureInfo);

                    // A missing or empty resource leaves an empty string in that slot rather than
                    // the old text.
                    cmb.Items[i] = (!string.IsNullOrEmpty(str) ? str : string.Empty);
                }
            }
        }

        public static void ApplyResourcesInternal(ComponentResourceManager resources, CheckedListBox clb, CultureInfo cultureInfo)
        {
            if (clb != null)
            {
                for (int i = 0; i < clb.Items.Count; i++)
                {
                    // Uses the same key numbering as the combo box helper, for example
                    // "clb.Items", "clb.Items1".
                    string resName = clb.Name + ".Items";
                    if (i > 0)
                        resName += i;

                    string str = resources.GetString(resName, cultureInfo);

                    clb.Items[i] = (!string.IsNullOrEmpty(str) ? str : string.Empty);
                }
            }
        }

        public static void ApplyResources(System.Windows.Forms.Control control, System.Globalization.CultureInfo cultureInfo)
        {
            control.SuspendLayout();
            // The manager is built from the runtime type, so the resources of the derived form or
            // user control are the ones looked up.
            OtherDefaultCultureComponentResourceManager resources = new OtherDefaultCultureComponentResourceManager(control.GetType());
            // "$this" is the key under which designer resources store the root control's own
            // properties.
            resources.ApplyResources(control, "$this", cultureInfo);
            ApplyResources(resources, control.Controls, cultureInfo);

            if (control is System.Windows.Forms.Panel)
            {
                System.Windows.Forms.Panel panel = control as System.Windows.Forms.Panel;
                if (panel.Container != null)
                {
                    foreach (Component comp in panel.Container.Components)
                        ApplyResources(resources, comp, cultureInfo);
                }
            }

            if (control is ToolStrip)
            {
                var toolStrip = control as ToolStrip;
                foreach (var item in toolStrip.Items)
                    ApplyResources(resources, (ToolStripItem)item, cultureInfo);                
            }
            control.ResumeLayout();
        }
    }
}
