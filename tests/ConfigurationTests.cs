/*
 * Tests of the checker's configuration. A checker comes from CheckerFactory, checks are switched
 * on or off, and ValidateChecks reports whether every enabled check finds the entities it needs in
 * a given list. ValidateChecksWithFiltering makes the same test but also switches off each check
 * that lacks an entity, so a later ValidateChecks call sees only the checks that were kept.
 */
using System.Collections.Generic;
using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model.Interfaces;
using Xunit;

namespace torneTec.Common.BusData.Checker.Tests
{
    /// <summary>Enabling checks and validating them against the entities a source provides.</summary>
    public class ConfigurationTests
    {
        [Fact]
        public void EnabledCheckIsValidatedAgainstTheEntitiesItNeeds()
        {
            var checker = CheckerFactory.CreateChecker();
            // The names-length check needs a CanBus: a list holding only LinBus fails validation,
            // and one holding CanBus passes.
            checker.EnableCheck(ECheck.Check_Database_Attributes_Names_CheckLength, ECheckFailureBehavior.MessageAndContinue);

            Assert.False(checker.ValidateChecks(new List<EEntity> { EEntity.LinBus }));
            Assert.True(checker.ValidateChecks(new List<EEntity> { EEntity.CanBus }));

            // Once the only enabled check is off, even an empty entity list validates.
            checker.DisableCheck(ECheck.Check_Database_Attributes_Names_CheckLength);
            Assert.True(checker.ValidateChecks(new List<EEntity>()));
        }

        [Fact]
        public void AllChecksEnabledValidateWithoutThrowing()
        {
            var checker = CheckerFactory.CreateChecker();
            // With every check enabled, an empty list leaves many checks without the entities they
            // need.
            checker.EnableAllChecks();

            // Checks that name no entities (the ones CheckManager runs) need none.
            Assert.False(checker.ValidateChecks(new List<EEntity>()));
            // Filtering reports the same shortfall but switches those checks off, so the next
            // plain validation passes on the same empty list.
            Assert.False(checker.ValidateChecksWithFiltering(new List<EEntity>()));
            Assert.True(checker.ValidateChecks(new List<EEntity>()));
        }

        [Fact]
        public void AbstractRequiredEntityIsSatisfiedByOneOfItsConcreteEntities()
        {
            var checker = CheckerFactory.CreateChecker();
            // Needs a Bus and an ECUModule, both abstract.
            checker.EnableCheck(ECheck.Check_Object_Attributes_ECUModuleNames_CheckNames, ECheckFailureBehavior.MessageAndContinue);

            // A lone LinBus satisfies the Bus but not the ECUModule. Any concrete module fills
            // that need, even a FlexRay one beside a LIN bus, so the two concrete kinds need not
            // match each other.
            Assert.False(checker.ValidateChecks(new List<EEntity> { EEntity.LinBus }));
            Assert.True(checker.ValidateChecks(new List<EEntity> { EEntity.LinBus, EEntity.FlexRayECUModule }));
            Assert.True(checker.ValidateChecksWithFiltering(new List<EEntity> { EEntity.CanBus, EEntity.CanECUModule }));
        }

        [Fact]
        public void FilteringDisablesExactlyTheCheckThatLacksItsEntity()
        {
            var checker = CheckerFactory.CreateChecker();
            checker.EnableCheck(ECheck.Check_Database_Attributes_Names_CheckLength, ECheckFailureBehavior.MessageAndContinue);
            checker.EnableCheck(ECheck.Check_Object_Attributes_ECUModuleNames_CheckNames, ECheckFailureBehavior.MessageAndContinue);
            var available = new List<EEntity> { EEntity.LinBus, EEntity.LinECUModule };

            // LinBus and LinECUModule satisfy the module-names check but not the length check,
            // which needs CanBus. Filtering therefore returns false and switches only the length
            // check off.
            Assert.False(checker.ValidateChecksWithFiltering(available));

            // The check that needed CanBus is gone, the other one stays and is satisfied.
            Assert.True(checker.ValidateChecks(available));
            // Enabling the length check again brings back the same shortfall.
            checker.EnableCheck(ECheck.Check_Database_Attributes_Names_CheckLength, ECheckFailureBehavior.MessageAndContinue);
            Assert.False(checker.ValidateChecks(available));
        }
    }
}
