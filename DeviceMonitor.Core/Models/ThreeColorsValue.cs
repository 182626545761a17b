/*
 * Bindable value paired with four thresholds that map it to a red, orange or green brush, plus
 * display text. Setting Value also raises notifications for Color and Text, since both derive from
 * it. Subclasses format the text for voltages with a V suffix, and for signal levels through
 * TypeConverters.StringToPercentValue with a mobile technology tag.
 */
using DeviceMonitor.Core.Styles;
using DeviceMonitor.Core.Utils;
using Domain.Common;
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace DeviceMonitor.Core.Models
{
    public class ThreeColorsValue<T> : BindableBase
    {
        #region Fields

        private T value;

        #endregion

        #region Properties

        /// <summary>
        /// Color checks these in this order, so they need Min ≤ Medium ≤ Correct ≤ Max for the
        /// bands to run in sequence.
        /// </summary>
        public T MinValue { get; set; }
        public T MediumValue { get; set; }
        public T CorrectValue { get; set; }
        public T MaxValue { get; set; }

        public T Value
        {
            get { return value; }
            set
            {
                SetProperty(ref this.value, value);
                RaisePropertyChanged(nameof(Color));
                RaisePropertyChanged(nameof(Text));
            }
        }

        public virtual string Text
        {
            get
            {
                return Value.ToString();
            }
        }

        public Brush Color
        {
            get
            {
                // Each check asks whether the threshold exceeds Value, so a value equal to a
                // threshold lands in the next band up. With Min 10, Medium 20, Correct 30 and Max
                // 40: 5 is red, 10 and 15 are orange, 25 is green, 35 is orange, and 40 or more is
                // red.
                Brush resultColor;

                if (Comparer<T>.Default.Compare(MinValue, Value) > 0)
                {
                    resultColor = OwnBrushes.Red;
                }
                else if (Comparer<T>.Default.Compare(MediumValue, Value) > 0)
                {
                    resultColor = OwnBrushes.Orange;
                }
                else if (Comparer<T>.Default.Compare(CorrectValue, Value) > 0)
                {
                    resultColor = OwnBrushes.Green;
                }
                else if (Comparer<T>.Default.Compare(MaxValue, Value) > 0)
                {
                    resultColor = OwnBrushes.Orange;
                }
                else
                {
                    resultColor = OwnBrushes.Red;
                }
                return resultColor;
            }
        }

        #endregion
    }

    public class VoltageThreeColorsValue : ThreeColorsValue<double>
    {
        public override string Text
        {
            get
            {
                // One decimal place plus a V suffix, so 12.34 becomes 12.3V; the decimal separator
                // follows the current culture.
                return String.Format("{0:F1}", Value) + "V";
            }
        }
    }

    public class SignalThreeColorsValue : ThreeColorsValue<int>
    {
        #region Properties

        public MobileTechType MobileTech { get; set; }

        public override string Text
        {
            get
            {
                string result = TypeConverters.StringToPercentValue(Value.ToString()) + GetMobileTechText();
                return result;
            }
        }

        #endregion

        #region private functions

        /// <summary>
        /// Maps the technology to a bracketed suffix, empty for NoSignal; any other enum value
        /// throws ArgumentOutOfRangeException, which surfaces when Text is read.
        /// </summary>
        private string GetMobileTechText()
        {
            switch (MobileTech)
            {
                case MobileTechType.NoSignal:
                    return string.Empty;
                case MobileTechType._2G:
                    return " [2G]";
                case MobileTechType._3G:
                    return " [3G]";
                case MobileTechType._LTE:
                    return " [LTE]";
                default:
                    throw new ArgumentOutOfRangeException("MobileTech");
            }
        }

        #endregion
    }
}
