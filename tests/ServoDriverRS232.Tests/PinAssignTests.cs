/*
 * Writes pin-assignment parameters Pr4.x directly and checks the signal and contact
 * PinAssignManagement decodes for each mode. Edited pins are written back and read with a fresh
 * manager. Also checks that InSignalConfigForm refuses a signal that is already held. Entries are
 * indexed from zero: InputPinEntries[2] is SI3 on Pr4.2, and SO2 and SO3 sit on Pr4.11 and Pr4.12.
 */
using System;
using System.Linq;
using System.Reflection;
using ServoDriverRS232;
using Xunit;

namespace ServoDriverRS232.Tests
{
    /// <summary>
    /// Pin assignment through Kernel's PinAssignManagement and InSignalConfigForm, as PinAssignForm
    /// joins them, against the stand-in drive.
    /// </summary>
    public class PinAssignTests : DriveTest
    {
        [Fact]
        public void ReadingTheAssignmentDecodesEachModeAndItsContact()
        {
            Connect();
            // Shift binds tighter than |, so the value is 0xD31183: three byte codes packed into
            // one parameter.
            SetPinParameter(2, 0x83 | 0x11 << 8 | 0xD3 << 16);   // SI3
            SetPinParameter(11, 0x02);                         // SO2
            SetPinParameter(12, 0x02);                         // SO3

            PinAssignManagement pins = Kernel.Instance.PinAssignManagement;
            Assert.True(pins.ReadConfigData());

            InputPinEntry si3 = pins.InputPinEntries[2];
            Assert.Equal(("SRV-ON", PinALogicalMode.B_CONNECT), (si3.PositionModeSignal.Sign, si3.PositionModeSignal.ALogical));
            Assert.Equal(("ZEROSPD", PinALogicalMode.A_CONNECT), (si3.SpeedModeSignal.Sign, si3.SpeedModeSignal.ALogical));
            Assert.Equal(("TC-SIGN", PinALogicalMode.ALL_INACTIVE), (si3.TorqueModeSignal.Sign, si3.TorqueModeSignal.ALogical));
            // The display text starts with the signal name.
            Assert.StartsWith("SRV-ON", si3.PosModeSignalText);
            // The same code reads as A contact on SO2 and, inverted on this drive type, as B on SO3.
            Assert.True(pins.OutputPinEntries[1].PositionModeSignal.ALogical);
            Assert.False(pins.OutputPinEntries[2].PositionModeSignal.ALogical);
            Assert.NotEqual(pins.OutputPinEntries[1].PosModeSignalText, pins.OutputPinEntries[2].PosModeSignalText);
        }

        [Fact]
        public void AChangedInputPinIsWrittenAndReadBack()
        {
            Connect();
            // Pr4.4 is cleared first, so SI5 starts from a known value.
            SetPinParameter(4, 0);
            PinAssignManagement pins = Kernel.Instance.PinAssignManagement;
            Assert.True(pins.ReadConfigData());

            InputPinEntry si5 = pins.InputPinEntries[4];
            // The contact is set on the copy taken from InputPinList rather than on InputPinList's
            // own entry.
            si5.PositionModeSignal = pins.InputPinList.Single(d => d.Sign == "A-CLR").ShallowCopy();
            si5.PositionModeSignal.ALogical = PinALogicalMode.B_CONNECT;
            si5.SpeedModeSignal = pins.InputPinList.Single(d => d.Sign == "GAIN").ShallowCopy();
            Assert.True(si5.WriteConfigData(pins.InputPinList));

            // A new PinAssignManagement is built for the read-back, so the result comes from what
            // it loads and not from the edited entries.
            InputPinEntry readBack = new PinAssignManagement().InputPinEntries[4];
            Assert.Equal(("A-CLR", PinALogicalMode.B_CONNECT), (readBack.PositionModeSignal.Sign, readBack.PositionModeSignal.ALogical));
            Assert.Equal("GAIN", readBack.SpeedModeSignal.Sign);
            // Torque mode was never given a signal, so its code reads back as
            // IoSignal.InvalidValue.
            Assert.Equal(IoSignal.InvalidValue, readBack.TorqueModeSignal.OrgValue);
        }

        [Fact]
        public void AnOutputPinTakesASignalAndItsContactPerMode()
        {
            Connect();
            // Pr4.12 is cleared first, so SO3 starts from a known value.
            SetPinParameter(12, 0);
            PinAssignManagement pins = Kernel.Instance.PinAssignManagement;
            Assert.True(pins.ReadConfigData());

            // SO3 is stored inverted on this drive type: the contact chosen is still the contact read back.
            OutputPinEntry so3 = pins.OutputPinEntries[2];
            so3.PositionModeSignal = pins.OutputPinList.Single(d => d.Sign == "S-RDY").ShallowCopy();
            so3.TorqueModeSignal = pins.OutputPinList.Single(d => d.Sign == "WARN1").ShallowCopy();
            // False gives WARN1 the opposite contact from S-RDY, so the read-back checks both
            // values through the inverted storage.
            so3.TorqueModeSignal.ALogical = false;
            Assert.True(so3.WriteConfigData(pins.OutputPinList));

            OutputPinEntry readBack = new PinAssignManagement().OutputPinEntries[2];
            Assert.Equal(("S-RDY", true), (readBack.PositionModeSignal.Sign, readBack.PositionModeSignal.ALogical));
            // Speed mode was given no signal and reads back as IoSignal.InvalidValue.
            Assert.Equal(IoSignal.InvalidValue, readBack.SpeedModeSignal.OrgValue);
            Assert.Equal(("WARN1", false), (readBack.TorqueModeSignal.Sign, readBack.TorqueModeSignal.ALogical));
        }

        [Fact]
        public void ASignalHeldByAnotherPinIsRefused()
        {
            Connect();
            SetPinParameter(0, 0x03);   // SI1: SRV-ON in position mode
            // SI2 starts cleared and becomes the pin that the form edits.
            SetPinParameter(1, 0);
            PinAssignManagement pins = Kernel.Instance.PinAssignManagement;
            Assert.True(pins.ReadConfigData());
            pins.SelectedInputPin = pins.InputPinEntries[1];

            using (var form = new InSignalConfigForm())
            {
                form.Show();
                try
                {
                    // The grid and the check are private, so they are reached by reflection. The
                    // check method is looked up again on each call.
                    var grid = (MultiSelectGrid)typeof(InSignalConfigForm).GetField("dgvPinInput", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    Func<bool> check = () => (bool)typeof(InSignalConfigForm).GetMethod("InSignalConfigCheck", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);

                    // Choosing SRV-ON for SI2 must fail because SI1 already holds it, and the
                    // error text must name both.
                    grid.multiSelectedCells[0] = pins.InputPinList.FindIndex(d => d.Sign == "SRV-ON");
                    Assert.False(check());
                    string message = (string)typeof(InSignalConfigForm).GetField("pinAssignErrorInfo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    Assert.Contains("SI1", message);
                    Assert.Contains("SRV-ON", message);

                    // POT is accepted by the same check.
                    grid.multiSelectedCells[0] = pins.InputPinList.FindIndex(d => d.Sign == "POT");
                    Assert.True(check());
                }
                finally
                {
                    form.Close();
                }
            }
        }

        /// <summary>
        /// Writes a pin-assignment parameter Pr4.no straight to the drive.
        /// </summary>
        internal static void SetPinParameter(int no, int value)
        {
            // Pr4.no takes the whole value. SendValue's result is asserted, so a failed write
            // stops the test here.
            var parameter = new ParameterEntry { Assortment = 4, No = no, Value = value };
            Assert.True(parameter.SendValue());
        }
    }
}
