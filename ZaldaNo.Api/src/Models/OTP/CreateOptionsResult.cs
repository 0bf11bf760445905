/*
 * Copies code options into an ImmutableList; a null argument yields an empty list, so Options is
 * never null.
 */
using ZaldaNo.Common;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace ZaldaNo.Api.Models.OTP
{
    public class CreateOptionsResult
    {
        public ImmutableList<CodeOption> Options { get; }

        public CreateOptionsResult(IList<CodeOption> options) { 
            Options = options?.ToImmutableList() ?? new List<CodeOption>().ToImmutableList();
        }
    }
}
