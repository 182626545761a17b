/*
 * Two resource managers that fall back to the en-GB culture when a lookup in the requested culture
 * gives null or an empty string. OtherDefaultCultureResourceManager does this for string lookups
 * only. OtherDefaultCultureComponentResourceManager also decides, per control, whether to apply
 * resources from the requested culture or from en-GB. It adds ApplyLabels helpers for a form or
 * control and its direct children.
 */
using System;
using System.Text;
using System.Resources;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

namespace Configurator.Resources
{
    public class OtherDefaultCultureResourceManager : ResourceManager
    {
        public readonly CultureInfo DefaultCultureInfo;
        public OtherDefaultCultureResourceManager(string baseName, Assembly assembly)
            : base(baseName, assembly)
        {
            DefaultCultureInfo = new CultureInfo("en-GB");
        }

        /// <summary>
        /// A name missing or empty in the requested culture is looked up again in en-GB; null comes
        /// back only if both lookups give nothing.
        /// </summary>
        public override string GetString(string name, CultureInfo culture)
        {
            string rv = base.GetString(name, culture);

            if ((rv == null) || rv == string.Empty)
            {
                rv = base.GetString(name, this.DefaultCultureInfo);
            }

            return rv;
        }
    }

    public class OtherDefaultCultureComponentResourceManager : ComponentResourceManager
    {
        public readonly CultureInfo DefaultCultureInfo;
        public OtherDefaultCultureComponentResourceManager(Type type)
            : base(type)
        {
            DefaultCultureInfo = new CultureInfo("en-GB");
        }
       
        /// <summary>
        /// For a control, the presence of "&lt;objectName&gt;.Text" in the requested culture
        /// decides which culture all its resources come from, and any exception thrown while
        /// applying is swallowed. Other objects use the requested culture unchanged.
        /// </summary>
        public override void ApplyResources(object value, string objectName, CultureInfo culture)
        {
            if (value is Control)
            {
                // base.GetString bypasses the fallback override below, so null here means the text
                // is absent for this culture itself.
                String s = base.GetString(objectName + ".Text", culture);

                try
                {
                    if (s != null)
                        base.ApplyResources(value, objectName, culture);
                    else
                        base.ApplyResources(value, objectName, DefaultCultureInfo);
                }
                catch (System.Exception) { }
            }
            else
            {
                base.ApplyResources(value, objectName, culture);
            }
        }

        public override String GetString(String name, CultureInfo culture)
        {
            String s = base.GetString(name, culture);

            // if not found, take from DefaultCulture
            if (s == null || s == String.Empty)
                s = base.GetString(name, DefaultCultureInfo);

            return s;
        }

        /// <summary>
        /// Applies the form's own resources under "$this", then those of each direct child by its
        /// Name. Controls nested deeper inside containers are not visited.
        /// </summary>
        public void ApplyLabels(Form frm)
        {
            base.ApplyResources(frm, "$this");
            foreach (Control c in frm.Controls)
                base.ApplyResources(c, c.Name);
        }

        /// <summary>
        /// Same steps as the form overload, for any control and its direct children.
        /// </summary>
        public void ApplyLabels(Control ctrl)
        {
            base.ApplyResources(ctrl, "$this");
            foreach (Control c in ctrl.Controls)
                base.ApplyResources(c, c.Name);
        }
    }

    
}
