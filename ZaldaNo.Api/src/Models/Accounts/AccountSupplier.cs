namespace ZaldaNo.Api.Models.Accounts
{
    /// <summary>
    /// Supplier names per service. Either one may be null when that service is absent.
    /// </summary>
    public class AccountSupplier
    {
        /// <summary>
        /// Supplier name for electric service
        /// 	in: string
        /// 	out: string
        /// </summary>
        public string Electric { get; }


        /// <summary>
        /// Supplier name for gas service
        /// 	in: string
        /// 	out: string
        /// </summary>
        public string Gas { get; }

        /// <summary>
        /// Stored as given, with no check on the names.
        /// </summary>
        public AccountSupplier(string electric, string gas)
        {
            Electric = electric;
            Gas = gas;
        }
    }
}
