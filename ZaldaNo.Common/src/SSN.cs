/*
 * Holds a nine-digit number split into a three-digit area, a two-digit group and a four-digit
 * serial, built either from the three parts or from one string in dashed or compressed form. Both
 * constructors go through Initialize, which validates every part before any property is set, so a
 * constructed instance never has a null part. Display and Compressed rebuild their strings on each
 * read, and equality compares the three part strings.
 */
using ZaldaNo.Common.Extensions;
using System;

namespace ZaldaNo.Common
{
    public class SSN
    {
        public string Display { get { return Area + "-" + Group + "-" + Serial; } }

        public string Compressed { get { return Area + Group + Serial; } }

        public string Area { get; private set; }

        public string Group { get; private set; }

        public string Serial { get; private set; }

        public SSN(string area, string group, string serial)
        {
            Initialize(area, group, serial);
        }

        public SSN(string fullSSN)
        {
            fullSSN.ThrowIfNullOrWhiteSpace("fullSSN");
            // Only these two lengths are accepted, and the fixed offsets used below depend on
            // them.
            if (fullSSN.Length != 11 && fullSSN.Length != 9)
            {
                throw new ArgumentException("SSN must be 9 or 11 characters: " + fullSSN, "fullSSN");
            }

            string area, group, serial;
            // 11 character - 000-00-0000
            if (fullSSN.Length == 11)
            {
                // For "123-45-6789" this yields "123", "45" and "6789"; the characters at indexes
                // 3 and 6 are skipped, not checked.
                area = fullSSN.Substring(0, 3);
                group = fullSSN.Substring(4, 2);
                serial = fullSSN.Substring(7, 4);
            }
            // 9 character - compressed input
            else
            {
                area = fullSSN.Substring(0, 3);
                group = fullSSN.Substring(3, 2);
                serial = fullSSN.Substring(5, 4);
            }
            Initialize(area, group, serial);
        }

        public static bool operator ==(SSN obj1, SSN obj2)
        {
            // A null left side equals only a null right side; the casts to object keep this
            // comparison from calling the operator again.
            if ((object)obj1 == null)
            {
                return ((object)obj1 == (object)obj2);
            }

            // Return true if the fields match:
            return obj1.Equals(obj2);
        }

        public static bool operator !=(SSN obj1, SSN obj2)
        {
            return !(obj1 == obj2);
        }

        public override bool Equals(object obj)
        {
            SSN other = obj as SSN;
            // This uses the overloaded ==, which for a non-null other calls other.Equals(null);
            // that inner call returns false at this same check, so the recursion ends after one
            // level.
            if (other == null)
            {
                return false;
            }

            return string.Equals(Area, other.Area, StringComparison.InvariantCulture) &&
                string.Equals(Group, other.Group, StringComparison.InvariantCulture) &&
                string.Equals(Serial, other.Serial, StringComparison.InvariantCulture);
        }

        public override int GetHashCode()
        {
            // This agrees with Equals because equal instances have equal part strings; the parts
            // are never null here, since Initialize throws before assigning them.
            return GetType().GetHashCode() ^ Area.GetHashCode() ^ Group.GetHashCode() ^ Serial.GetHashCode();
        }

        public override string ToString()
        {
            return Display;
        }

        private void Initialize(string area, string group, string serial)
        {
            area.ThrowIfNullOrWhiteSpace("area");
            group.ThrowIfNullOrWhiteSpace("group");
            serial.ThrowIfNullOrWhiteSpace("serial");

            int discard = 0;
            // int.TryParse serves only as a digit check; the parsed value is discarded, so leading
            // zeros such as "001" stay in the stored string.
            if (area.Length != 3 || !int.TryParse(area, out discard))
            {
                throw new ArgumentException("Invalid area: " + area, "area");
            }

            if (group.Length != 2 || !int.TryParse(group, out discard))
            {
                throw new ArgumentException("Invalid group: " + group, "group");
            }

            if (serial.Length != 4 || !int.TryParse(serial, out discard))
            {
                throw new ArgumentException("Invalid serial: " + serial, "serial");
            }

            Area = area;
            Group = group;
            Serial = serial;
        }
    }

}
