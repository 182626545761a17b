/*
 * Holds a phone number with its name, plus a list type for such pairs. Equality and hashing look
 * only at the number, so two pairs with the same number and different names count as equal in list
 * lookups and hash collections.
 */
using System;

namespace Memory
{
    /**
     *  Pair of phone number and name
     */
    public class PhoneNumberNamePairList : System.Collections.Generic.List<PhoneNumberNamePair>
    {
        public PhoneNumberNamePairList() : base()
        {
        }
    }

    public class PhoneNumberNamePair
    {
        public String Number;
        public String Name;

        public PhoneNumberNamePair(String Number, String Name)
        {
            this.Number = Number;
            this.Name = Name;
        }

        /// <summary>
        /// Two pairs are equal when both numbers are null or the numbers match; a non-pair argument
        /// falls back to reference equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            PhoneNumberNamePair other = obj as PhoneNumberNamePair;
            return other != null ? ((this.Number == null && other.Number == null) ||
                           (this.Number != null && this.Number.Equals(other.Number))) : base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return Number != null ? this.Number.GetHashCode() : base.GetHashCode();
        }
    }
}
