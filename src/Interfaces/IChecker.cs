using System.Collections.Generic;
using torneTec.Common.BusData.Model.Interfaces;

namespace torneTec.Common.BusData.Checker.Interfaces
{
    /// <summary>
    /// The checker as its callers use it: which checks run, how a failure is handled, and the model
    /// that receives what passes the checks.
    /// </summary>
    public interface IChecker
    {
        /// <summary>Raised for every failed check.</summary>
        event MessageEventHandler CheckFailed;

        void EnableCheck(ECheck checkToEnable, ECheckFailureBehavior failureBehaviour);

        void EnableAllChecks();

        void EnableAllChecks(ECheckFailureBehavior failureBehaviour);

        void DisableCheck(ECheck checkToDisable);

        void DisableAllChecks();

        bool ValidateChecks(IList<EEntity> availableEntities);

        bool ValidateChecksWithFiltering(IList<EEntity> availableEntities);

        void SetOutputModel(IModel model);

        IModelCreate GetCheckerModel();

        bool ExecuteChecks();
    }

    /// <summary>
    /// The gateway through which every create and connect call passes before it reaches the model.
    /// </summary>
    public interface ICheckGateway
    {
    }

    /// <summary>What happens when a check fails.</summary>
    public enum ECheckFailureBehavior
    {
        Information,
        MessageAndContinue,
        MessageAndAbort,
    }

    public enum EMessageSeverity
    {
        Information,
        Warning,
    }

    public delegate void MessageEventHandler(object sender, CheckFailureEventArguments e);

    /// <summary>Describes one failed check.</summary>
    public class CheckFailureEventArguments : System.EventArgs
    {
        public CheckFailureEventArguments(int messageId, int mainModuleNumber, int subModuleNumber, string[] messageParameters,
                                          EMessageSeverity severity, ECheck failedCheck, object[] affectedObjects)
        {
            MessageId = messageId;
            MainModuleNumber = mainModuleNumber;
            SubModuleNumber = subModuleNumber;
            MessageParameters = messageParameters;
            Severity = severity;
            FailedCheck = failedCheck;
            AffectedObjects = affectedObjects;
        }

        public int MessageId { get; private set; }

        public int MainModuleNumber { get; private set; }

        public int SubModuleNumber { get; private set; }

        public string[] MessageParameters { get; private set; }

        public EMessageSeverity Severity { get; private set; }

        public ECheck FailedCheck { get; private set; }

        public object[] AffectedObjects { get; private set; }
    }
}
