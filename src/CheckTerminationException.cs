using torneTec.Common.BusData.Checker.Interfaces;
using System;

namespace torneTec.Common.BusData.Checker
{
    /// <summary>
    /// Contains all relevant information on why the checking was terminated.
    /// </summary>
    public class CheckTerminationException : ApplicationException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CheckTerminationException" /> class.
        /// </summary>
        /// <param name="failedCheck">The failed check.</param>
        public CheckTerminationException(ECheck failedCheck)
        {
            // The failed check is fixed at construction and cannot change afterwards, so handlers
            // always see the check that stopped the run.
            FailedCheck = failedCheck;
        }

        #region Public Properties

        /// <summary>
        /// Gets the failed check.
        /// </summary>
        /// <value>The failed check.</value>
        public ECheck FailedCheck { get; private set; }

        #endregion
    }
}
