using torneTec.Common.BusData.Checker.Interfaces;

namespace torneTec.Common.BusData.Checker
{
    /// <summary>
    /// Provides a factory for creating checker instances.
    /// </summary>
	public static class CheckerFactory
	{
        /// <summary>
        /// Creates a checker instance.
        /// </summary>
        /// <returns>The checker instance that was created.</returns>
		public static IChecker CreateChecker()
		{
			// Every call returns a new CheckManager, so no check state is shared between callers.
			return new CheckManager();
		}
	}
}
