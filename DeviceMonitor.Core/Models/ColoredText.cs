/*
 * Bindable text with a foreground brush. Both setters go through SetProperty, so PropertyChanged
 * fires only when a value actually changes, and the virtual accessors let subclasses compute
 * either value.
 */
using Prism.Mvvm;
using System;
using System.Windows.Media;

namespace DeviceMonitor.Core.Models
{
    public class ColoredText : BindableBase
    {
        #region Fields

        protected string text;
        protected Brush foreground;

        #endregion

        public virtual string Text
        {
            get { return text; }
            set { SetProperty(ref text, value); }
        }

        public virtual Brush Foreground
        {
            get { return foreground; }
            set { SetProperty(ref foreground, value); }
        }

        /// <summary>
        /// Equality looks only at the text and ignores the brush: this instance's stored field is
        /// compared with the other object's Text property. A null or non-ColoredText argument goes
        /// to base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is ColoredText)
            {
                ColoredText compareObj = (obj as ColoredText);
                return this.text == compareObj.Text;
            }
            else
                return base.Equals(obj);

        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
