using System;
using System.ComponentModel.DataAnnotations;

namespace ZaldaNo.Common.Customer
{
	/// <summary>
	/// Create Customer Result
	/// </summary>
	public class CreateCustomerResult
    {
        /// <summary>
        /// CustomerNumber
        /// </summary>
        public CustomerNumber CustomerNumber { get; set; }
        /// <summary>
        /// CreateCustomerError
        /// </summary>
        public CreateCustomerErrorEnum CreateCustomerError { get; set; } = CreateCustomerErrorEnum.None;
    }
    
    /// <summary>
    /// Create Customer Error Enum
    /// </summary>
    public enum CreateCustomerErrorEnum
    {
        /// <summary>
        /// BPDataAlreadyExists
        /// </summary>
        BPDataAlreadyExists,
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown,
        /// <summary>
        /// None
        /// </summary>
        None
    }
}
