using System.Collections.Generic;
using System.Linq;
using DVR_Portal_2_0.Models;
using DVR_Portal_2_0.ViewModels;
using Xunit;
using static DVR_Portal_2_0.Models.DVR;

namespace DVR_Portal_2_0.Tests
{
    public class MeteringAndCommandBarTests
    {
        [Fact]
        public void RtdTemperaturesAreShownInTheChosenUnit()
        {
            var dvr = new DVR2500();
            var registers = new byte[dvr.Group0x40XXNumberOfRegisters, 2];
            registers[0, 1] = 100;                                  // RTD 1: 100 °C
            registers[1, 0] = 0xFF; registers[1, 1] = 0xD8;         // RTD 2: -40 °C
            dvr.Group0x40XX = registers;
            var metering = new MeteringViewModel(dvr);

            metering.TemperatureIsFahrenheit = true;
            Assert.Equal("°F", metering.labelTemperatureUnit);
            Assert.Equal(212, metering.M_RTD_T1);
            Assert.Equal(-40, metering.M_RTD_T2);

            metering.TemperatureIsCelsius = true;
            Assert.Equal("°C", metering.labelTemperatureUnit);
            Assert.Equal(100, metering.M_RTD_T1);
        }

        [Fact]
        public void VoltageSetPointApplySendsTheEnteredValueAndUndoRestoresTheDvrs()
        {
            var dvr = new DVR2500 { CFG_AVR_SP = 480 };
            var metering = new MeteringViewModel(dvr);
            metering.Group0x63XXChanged();
            double applied = 0;
            metering.VoltageSetPointApply += (s, e) => applied = e.DoubleValue;

            metering.CFG_AVR_SP = 470.5;
            metering.VoltageSetPointApplyCommand.Execute("470.5");      // the text box's text
            Assert.Equal(470.5, applied);

            metering.VoltageSetPointUndoCommand.Execute(null);
            Assert.Equal(480, dvr.CFG_AVR_SP, 3);
        }

        [Fact]
        public void ACycleOfReadsLeavesTheEntryBoxesAloneAndAFullReadRefreshesThem()
        {
            var metering = new MeteringViewModel(new DVR2500());
            var announced = new List<string>();
            metering.PropertyChanged += (s, e) => announced.Add(e.PropertyName);
            var entryBoxes = new[] { nameof(metering.CFG_AVR_SP), nameof(metering.REG_STEP_BIAS), nameof(metering.CFG_SIM_PF_SP) };

            // the hooks that MeteringChanged() calls every cycle
            metering.Group0x10XXChanged();
            metering.Group0x11XXChanged();
            metering.Group0x20XXChanged(false);
            metering.Group0x30XXChanged();
            metering.Group0x31XXChanged();
            metering.Group0x40XXChanged();
            Assert.Contains(nameof(metering.GEN_VAVG), announced);
            Assert.Contains(nameof(metering.M_RTD_T1), announced);
            Assert.DoesNotContain(announced, name => string.IsNullOrEmpty(name) || entryBoxes.Contains(name));

            announced.Clear();
            metering.UpdateUI();
            Assert.All(entryBoxes, name => Assert.Contains(name, announced));
        }

        [Fact]
        public void StepChangeIsAPercentOfTheSetPointWithinTenPercentInVoltageModesOnly()
        {
            var dvr = new DVR2500 { CFG_AVR_SP = 480, CFG_REG_MODE = RegulationMode.AVR3 };
            var metering = new MeteringViewModel(dvr);
            var raised = new List<string>();
            metering.StepChangeApply += (s, e) => raised.Add("apply");
            metering.StepBiasDisabled += (s, e) => raised.Add("disabled");
            Assert.True(metering.StepChangeIsEnabled);

            metering.REG_STEP_BIAS = 5;
            Assert.Equal(24, dvr.REG_STEP_BIAS, 3);                    // the volts written to register 0x2016
            metering.StepChangeApplyCommand.Execute(null);
            metering.VoltageStepBiasDisableCommand.Execute(null);
            Assert.Equal(new[] { "apply", "disabled" }, raised);

            dvr.REG_STEP_BIAS = 96;
            Assert.Equal(10, metering.REG_STEP_BIAS, 3);
            metering.StepChangeClearCommand.Execute(null);
            Assert.Equal(0, dvr.REG_STEP_BIAS, 3);

            dvr.CFG_REG_MODE = RegulationMode.FCR;
            Assert.False(metering.StepChangeIsEnabled);
        }

        [Fact]
        public void SimulatedPowerFactorModeAndValueAreSentOn()
        {
            var dvr = new DVR2500();
            var metering = new MeteringViewModel(dvr);
            var modeChanges = 0;
            double applied = 0;
            metering.SimPFMode += (s, e) => modeChanges++;
            metering.SimPFApply += (s, e) => applied = e.DoubleValue;

            metering.PowerIsSimulated = true;
            metering.SimPFModeCommand.Execute(null);
            metering.SimPFApplyCommand.Execute("0.8");

            Assert.Equal(SimulatedPowerStatus.ENABLED, dvr.CFG_SIM_PF_MODE);
            Assert.True(metering.indicatorSimulatedReactivePowerEnabled);
            Assert.Equal(1, modeChanges);
            Assert.Equal(0.8, applied);
        }

        [Fact]
        public void CommandBarShowsTheUserAccessLevelAndTheUnitState()
        {
            var dvr = new DVR2500();
            var commandBar = new CommandBarViewModel(null, dvr);
            Assert.Equal(LoginType.Customer, commandBar.indicatorUserText);
            dvr.USER_ACCESS_LEVEL = AccessLevel.SUPERUSER;
            Assert.Equal(LoginType.SuperUser, commandBar.indicatorUserText);

            dvr.UNIT_STATE = DVRState.STBY;
            Assert.Equal("STBY", commandBar.indicatorBootStatusText);
            dvr.UNIT_STATE = DVRState.RUN_V;
            Assert.Equal("RUN.V", commandBar.indicatorRunStatusText);
        }

        [Fact]
        public void CommandBarButtonsRaiseTheirEvents()
        {
            var commandBar = new CommandBarViewModel(null, new DVR2500());
            var raised = new List<string>();
            commandBar.SaveToEEPROM += (s, e) => raised.Add("SaveToEEPROM");
            commandBar.LoadFactorySettings += (s, e) => raised.Add("LoadFactorySettings");
            commandBar.Load += (s, e) => raised.Add("Load");
            commandBar.Save += (s, e) => raised.Add("Save");
            commandBar.Administration += (s, e) => raised.Add("Administration");
            commandBar.About += (s, e) => raised.Add("About");

            foreach (var command in new[] { commandBar.SaveToEEPROMCommand, commandBar.LoadFactorySettingsCommand, commandBar.LoadCommand,
                                            commandBar.SaveCommand, commandBar.AdministrationCommand, commandBar.AboutCommand })
                command.Execute(null);

            Assert.Equal(new[] { "SaveToEEPROM", "LoadFactorySettings", "Load", "Save", "Administration", "About" }, raised);
        }
    }
}
