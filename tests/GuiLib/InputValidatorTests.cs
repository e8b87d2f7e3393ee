/*
 * Feeds sample text straight into the validator classes and checks CheckInputData. For passwords
 * it also checks the CheckResult kind, and for addresses the stripping of zeros. The second class
 * checks which icon index IconManager picks for a multi-sensor camera model.
 */
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Xunit;

namespace Lorvolin.Bus.Tests.GuiLib
{
    /// <summary>
    /// The setting screens check typed input with the CheckInputString validators:
    /// length first, then the characters or range each kind of field allows.
    /// </summary>
    public class InputValidatorTests
    {
        [Fact]
        public void UserIdTakesLettersAndDigitsWithinLengthAndNoReservedName()
        {
            Assert.True(new CheckUserId("Op01", 1, 8).CheckInputData());
            // The underscore is refused.
            Assert.False(new CheckUserId("op_01", 1, 8).CheckInputData());
            // Nine characters exceed the maximum of 8.
            Assert.False(new CheckUserId("operator9", 1, 8).CheckInputData());
            Assert.True(new CheckCommonUserId("guest1", 1, 16).CheckInputData());
            // "guest" is refused even though "guest1", made of the same kind of characters,
            // passes.
            Assert.False(new CheckCommonUserId("guest", 1, 16).CheckInputData());
        }

        [Fact]
        public void AsmPasswordNeedsEnoughCharacterKindsForItsPolicy()
        {
            CheckASMUserPassword check = new CheckASMUserPassword("Abc123", 4, 16, CheckASMUserPassword.PolicyType.policy1);
            Assert.True(check.CheckInputData());

            check = new CheckASMUserPassword("abc123", 4, 16, CheckASMUserPassword.PolicyType.policy1);
            // Under policy1 a password with no capital letter is refused; policy2 below accepts
            // the same text.
            Assert.False(check.CheckInputData());
            Assert.Equal(CheckASMUserPassword.CheckResultKind.WordKindError, check.CheckResult);

            Assert.True(new CheckASMUserPassword("abc123", 4, 16, CheckASMUserPassword.PolicyType.policy2).CheckInputData());

            check = new CheckASMUserPassword("Abc 123", 4, 16, CheckASMUserPassword.PolicyType.policy1);
            Assert.False(check.CheckInputData());
            // A space is a refused character, reported as UseWordError rather than as a kind
            // error.
            Assert.Equal(CheckASMUserPassword.CheckResultKind.UseWordError, check.CheckResult);

            check = new CheckASMUserPassword("Ab1", 4, 16, CheckASMUserPassword.PolicyType.policy1);
            Assert.False(check.CheckInputData());
            // Three characters fall below the minimum of 4.
            Assert.Equal(CheckASMUserPassword.CheckResultKind.LengthError, check.CheckResult);
        }

        [Fact]
        public void AddressKeepsHostCharactersAndDropsLeadingZeros()
        {
            Assert.True(new CheckAddress("cam-1.example", 1, 64).CheckInputData());
            // Letters, digits, hyphens and dots pass; an underscore does not.
            Assert.False(new CheckAddress("cam_1", 1, 64).CheckInputData());

            string address = null;
            // Each part loses its leading zeros: 001 becomes 1 and 010 becomes 10.
            Assert.True(new CheckAddress("192.168.001.010", 7, 15).eliminateZero(ref address));
            Assert.Equal("192.168.1.10", address);
            // An address of only three parts is refused.
            Assert.False(new CheckAddress("192.168.1", 7, 15).eliminateZero(ref address));
        }

        [Fact]
        public void NumbersMustBeDigitsWithinTheirRange()
        {
            // 65535 passes; 0 falls outside the accepted range, and 8a is not all digits.
            Assert.True(new CheckHttpPortNo("65535", 1, 5).CheckInputData());
            Assert.False(new CheckHttpPortNo("0", 1, 5).CheckInputData());
            Assert.False(new CheckHttpPortNo("8a", 1, 5).CheckInputData());
            // 99999, five digits, passes, while 0 does not.
            Assert.True(new CheckCuOperationNumber("99999", 1, 5).CheckInputData());
            Assert.False(new CheckCuOperationNumber("0", 1, 5).CheckInputData());
            // 31 fits the length of two digits but lies above 30, the last argument.
            Assert.False(new CheckFrameRate("31", 1, 2, 1, 30).CheckInputData());
        }

        [Fact]
        public void NamesRefuseTheReservedSymbols()
        {
            // Spaces and brackets are allowed in names.
            Assert.True(new CheckStringName("Gate camera (1)", 1, 32).CheckInputData());
            Assert.False(new CheckStringName("gate_1", 1, 32).CheckInputData());
            // The UnderBar variant also accepts an underscore but still refuses a tilde.
            Assert.True(new CheckStringNameUnderBar("gate_1", 1, 32).CheckInputData());
            Assert.False(new CheckStringNameUnderBar("gate~1", 1, 32).CheckInputData());
        }
    }

    /// <summary>
    /// The main and setup windows draw each device with the icon SerchEquipmentIconType gives.
    /// </summary>
    public class EquipmentIconTests
    {
        [Fact]
        public void MultiPtzCameraGetsTheDomeCamera13IconNotAnAlarmIcon()
        {
            // Pan-tilt type 32 is dome camera 13.
            int index = IconManager.SerchEquipmentIconType(IconManager.MULTISENSOR_CAMERA, "X86531_MULTI-1");
            // The multi-sensor model string must map to the same index that type 32 gives.
            Assert.Equal(IconManager.SerchCameraIconType(32), index);
            // ChangeIconNG must give a different index for this icon.
            Assert.NotEqual(index, IconManager.ChangeIconNG(index));
        }
    }
}
