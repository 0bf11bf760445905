using System;

namespace ZaldaNo.Common
{
    /// <summary>
    /// Only DisplayText can change after construction; Type and IsEnrolled are fixed.
    /// </summary>
    public class SpecialProgram
    {
        public SpecialProgramEnum Type { get; }

        public bool IsEnrolled { get; }

        // Not strictly part of the object but useful for display to store on this obj
        public string DisplayText { get; set; }

        public SpecialProgram(SpecialProgramEnum type, bool isEnrolled)
        {
            Type = type;
            IsEnrolled = isEnrolled;
        }
    }
}
